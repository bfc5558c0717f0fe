using System.Runtime.CompilerServices;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldObjects;

[ShouldExtension(typeof(object))]
[ShouldMethod(typeof(ObjectShouldBeNull))]
[ShouldMethod(typeof(ObjectShouldBeDefault))]
[ShouldMethod(typeof(ObjectShouldBe<>), TypeArgs = new []{typeof(object)})]
[ShouldMethod(typeof(ObjectShouldBeOneOf))]
[ShouldMethod(typeof(ObjectShouldSameReferenceAs))]
[ShouldMethod(typeof(ObjectShouldBeOfType))]
[ShouldMethod(typeof(ObjectShouldBeAssignableTo))]
public partial struct ShouldObject
{
    // Actual may be null. A default ShouldObject leaves both this and ActualExpression null.
    private object Actual { get; }
    private string ActualExpression { get; }

    // The constructor stores both values as given, with no null checks. Actual is boxed here when
    // a value type is passed.
    public ShouldObject(object actual, string actualExpression)
    {
        Actual = actual;
        ActualExpression = actualExpression;
    }
}

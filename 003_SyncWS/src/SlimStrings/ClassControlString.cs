/*
 * Declares a class with no members or behaviour.
 */
namespace SlimStrings
{
    public class ClassControlString
    {
    }
}

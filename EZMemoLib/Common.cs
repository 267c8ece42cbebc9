/*
 * Enumerations shared across the library; their members count from zero, except ItemType, whose
 * explicit values start at one.
 */
namespace EZMemoLib
{
    public enum CategoryLevel
    {
        Series,
        Book,
        Lesson
    }

    public enum CheckResultType
    {
        DidnotKnow,
        Almost,
        Knew
    }

    public enum Status
    {
        Init,
        Activited,
        Stop
    }

    public enum ItemType { Repetition = 1, New = 2, Drill = 3 }

}

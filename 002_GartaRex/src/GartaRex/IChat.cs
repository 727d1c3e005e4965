namespace GartaRex
{
    /// <summary>
    /// コメント1件を表す型の目印
    /// </summary>
    public interface IChat
    {
    }
}

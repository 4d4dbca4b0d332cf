// Sustituto de Microsoft.Bcl.Async (no disponible): TaskEx.Run y TaskEx.Delay delegan en Task.
namespace System.Threading.Tasks
{
    public static class TaskEx
    {
        public static Task Run(Action a) => Task.Run(a);
        public static Task<T> Run<T>(Func<T> f) => Task.Run(f);
        public static Task Run(Func<Task> f) => Task.Run(f);
        public static Task<T> Run<T>(Func<Task<T>> f) => Task.Run(f);
        public static Task Delay(int ms) => Task.Delay(ms);
    }
}

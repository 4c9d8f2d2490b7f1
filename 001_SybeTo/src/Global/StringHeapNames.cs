// The other names under which the till's code reads its hidden strings; each forwards to
// SybeTo.Global.StringHeap in one line (the heap is not in the repository and is not rebuilt).
namespace SybeTo
{
    public static class StringTable { public static string Get(int key) => Global.StringHeap.Get(key); }

    public static class ProtectedStrings
    {
        public static string Get(int key) => Global.StringHeap.Get(key);
        public static void Initialize() => Global.StringHeap.Init();
    }

    public static class EncryptedStrings { public static string Get(int key) => Global.StringHeap.Get(key); }

    public static class KException { public static string DvaFkjbvbecbacbVBcnvwecfrqcVqccqvnfxVvieviufyZ(int key) => Global.StringHeap.Get(key); }
}

namespace SybeTo.Helpers
{
    public static class BugTracker
    {
        public static string IOvjMKAYsD0(int key) => Global.StringHeap.Get(key);
        public static void WI0jMlGbcXy() => Global.StringHeap.Init();
    }
}

namespace StringTables
{
    public static class StringLookup { public static string IOvjMKAYsD0(int key) => SybeTo.Global.StringHeap.Get(key); }
}

namespace KqvasCjMUC02gyijgBdH
{
    public static class d3LNNHjMNd3pphQJsrQW
    {
        public static string IOvjMKAYsD0(int key) => SybeTo.Global.StringHeap.Get(key);
        public static void WI0jMlGbcXy() => SybeTo.Global.StringHeap.Init();
    }
}

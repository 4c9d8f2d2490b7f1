/*
 * Fills each static field of a delegate type with a delegate to a method that is resolved by
 * metadata token from this assembly's manifest module.
 */
using System;
using System.Reflection;

namespace PosRuntime
{
    class DelegateBinder
    {
        internal delegate void ObjectHandler(Object o);
        static internal Module module;
        static internal void BindDelegates(int typemdt)
        {
            // 0x02 is the TypeDef table. For each field, its own token plus 0x06000000 names the
            // method that is bound to it.
            Type del = module.ResolveType(0x02000000 + typemdt);
            foreach (FieldInfo field in del.GetFields())
            {
                MethodInfo smi = ((MethodInfo)module.ResolveMethod(field.MetadataToken + 0x06000000));
                field.SetValue(null, Delegate.CreateDelegate(del, smi));
            }
        }
        public DelegateBinder()
        {
            KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.WI0jMlGbcXy();
        }
        static DelegateBinder()
        {
            KqvasCjMUC02gyijgBdH.d3LNNHjMNd3pphQJsrQW.WI0jMlGbcXy();
            module = typeof(DelegateBinder).Assembly.ManifestModule;
        }
    }
}

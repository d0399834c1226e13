// Stand-in for the native PDF engine renviTra (not available): unmanaged memory for the engine's structs,
// and the table that ties each struct's handle to the managed object that does the work.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace renviTra
{
    /// <summary>Allocation of engine structs and the handle table behind them.</summary>
    public static unsafe class Native
    {
        private static readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        private static int nextHandle;

        /// <summary>A zero-filled struct in unmanaged memory; free it with Free.</summary>
        public static T* Alloc<T>() where T : unmanaged
        {
            T* p = (T*)Marshal.AllocHGlobal(sizeof(T));
            *p = default(T);
            return p;
        }

        public static void Free(void* p)
        {
            if (p != null)
            {
                Marshal.FreeHGlobal((IntPtr)p);
            }
        }

        /// <summary>Keeps the object and gives the handle a struct stores for it.</summary>
        public static int Register(object target)
        {
            lock (objects)
            {
                int handle = ++nextHandle;
                objects[handle] = target;
                return handle;
            }
        }

        public static T Get<T>(int handle) where T : class
        {
            lock (objects)
            {
                object target;
                return objects.TryGetValue(handle, out target) ? target as T : null;
            }
        }

        public static void Release(int handle)
        {
            lock (objects)
            {
                objects.Remove(handle);
            }
        }
    }
}

/*
 * Wraps native ClassA, ClassB, ClassC and CppClass objects in disposable managed classes that each
 * hold a raw pointer and route member calls through static Module1 functions. The ClassA, ClassB
 * and ClassC wrappers only receive pointers, while CppClass can also get its own pointer from
 * Module1.@new. CppClass's add overloads read the data of ClassA and ClassB wrappers, pass the two
 * ints to Module1.my and store the result in a ClassC wrapper. A wrapper's pointer is passed to
 * Module1.@delete or Module1.kj only when Dispose is called.
 */
namespace CppCLI {

    using System;
    
    
    /// <summary>
    ///This is an sample class.
    ///</summary>
    public class Placeholder {
        
        /// <summary>
        ///Initializes a new instance of the 'Placeholder' class.
        ///</summary>
        public Placeholder() {
        }
    }
    
    /// <summary>
    ///This is a managed wrapper for type 'ClassA'.
    ///</summary>
    public class ClassA : System.IDisposable {
        
        /// <summary>
        /// Raw pointer to the wrapped object. Only the constructor sets it and nothing clears it,
        /// so every later call uses the same address.
        /// </summary>
        private unsafe global::ClassA* _native;
        
        /// <summary>
        ///Initializes a new instance of the 'ClassA' class.
        ///</summary>
        public unsafe ClassA(global::ClassA* native) {
            // The pointer is stored as given, with no null check. The wrapper takes ownership,
            // because Dispose hands the pointer to Module1.@delete.
            this._native = native;
        }
        
        /// <summary>
        /// Returns the stored pointer but keeps ownership, so the caller must not use it after this
        /// wrapper is disposed.
        /// </summary>
        public unsafe global::ClassA* native() {
            return this._native;
        }
        
        private unsafe void DeleteNative() {
            // The pointer is passed on even when it is null, unlike CppClass.DestroyNative, which
            // checks for null first.
            Module1.@delete(this._native);
        }

        public unsafe int GetStatus() {
            return Module1.no(this._native);
        }
        
        public unsafe int get_data() {
            return Module1.nn(this._native);
        }
        
        public unsafe void set_data(int data) {
            Module1.nm(this._native, data);
        }

        /// <summary>
        /// Only the disposing path reaches DeleteNative, so an instance that is collected without
        /// Dispose never passes its pointer on.
        /// </summary>
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this.DeleteNative();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            // Tells the garbage collector to skip finalization for this object, since cleanup has
            // already run.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    ///This is a managed wrapper for type 'ClassB'.
    ///</summary>
    public class ClassB : System.IDisposable {
        
        /// <summary>
        /// Same layout as ClassA: a raw pointer fixed by the constructor and handed to
        /// Module1.@delete on Dispose.
        /// </summary>
        private unsafe global::ClassB* _native;
        
        /// <summary>
        ///Initializes a new instance of the 'ClassB' class.
        ///</summary>
        public unsafe ClassB(global::ClassB* native) {
            this._native = native;
        }
        
        public unsafe global::ClassB* native() {
            return this._native;
        }
        
        private unsafe void DeleteNative() {
            Module1.@delete(this._native);
        }

        public unsafe int GetStatus() {
            return Module1.nl(this._native);
        }
        
        public unsafe int get_data() {
            return Module1.nk(this._native);
        }
        
        public unsafe void set_data(int data) {
            Module1.nj(this._native, data);
        }

        /// <summary>
        /// As in ClassA, nothing happens unless disposing is true.
        /// </summary>
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this.DeleteNative();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    ///This is a managed wrapper for type 'ClassC'.
    ///</summary>
    public partial class ClassC : System.IDisposable {
        
        /// <summary>
        /// The class is declared partial, so it may have further members. This part repeats the
        /// pointer-holding pattern of ClassA.
        /// </summary>
        private unsafe global::ClassC* _native;
        
        /// <summary>
        ///Initializes a new instance of the 'ClassC' class.
        ///</summary>
        public unsafe ClassC(global::ClassC* native) {
            this._native = native;
        }
        
        public unsafe global::ClassC* native() {
            return this._native;
        }
        
        private unsafe void DeleteNative() {
            Module1.@delete(this._native);
        }

        public unsafe int GetStatus() {
            return Module1.ni(this._native);
        }
        
        public unsafe int get_data() {
            return Module1.nh(this._native);
        }
        
        public unsafe void set_data(int data) {
            Module1.ng(this._native, data);
        }

        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this.DeleteNative();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    ///This is a managed wrapper for type 'CppClass'.
    ///</summary>
    public class CppClass : System.IDisposable {
        
        private unsafe global::CppClass* _native;
        
        /// <summary>
        ///Initializes a new instance of the 'CppClass' class.
        ///</summary>
        public unsafe CppClass() {
            // Asks Module1.@new for sizeof(global::CppClass) bytes and casts the result. This is
            // the only constructor here that gets its own pointer instead of receiving one.
            this._native = (global::CppClass*)Module1.@new((uint)sizeof(global::CppClass));
        }
        
        /// <summary>
        ///Initializes a new instance of the 'CppClass' class.
        ///</summary>
        public unsafe CppClass(global::CppClass* native) {
            this._native = native;
        }
        
        public unsafe global::CppClass* native() {
            return this._native;
        }
        
        private unsafe void DestroyNative() {
            global::CppClass* nativeObject = this._native;
            // A null pointer is skipped, so disposing a wrapper built around null makes no call.
            if (nativeObject != null) {
                Module1.kj(nativeObject, 1u);
            }
        }

        public unsafe int GetStatus() {
            return Module1.mz(this._native);
        }
        
        public unsafe int @add(global::CppCLI.ClassA in_a, global::CppCLI.ClassB in_b, global::CppCLI.ClassC out_c) {
            // Both inputs' int data go to Module1.my, and the result is stored in out_c. The
            // return value is then read back from out_c rather than taken straight from result.
            System.Int32 result = Module1.my(this._native, in_a.get_data(), in_b.get_data());
            out_c.set_data(result);
            return out_c.get_data();
        }
        
        public unsafe global::CppCLI.ClassC @add(global::CppCLI.ClassA in_a, global::CppCLI.ClassB in_b) {
            // The new wrapper is returned to the caller, who then becomes responsible for
            // disposing it.
            global::CppCLI.ClassC out_c = new global::CppCLI.ClassC();
            System.Int32 result = Module1.my(this._native, in_a.get_data(), in_b.get_data());
            out_c.set_data(result);
            return out_c;
        }

        public unsafe void @add(int in_a, int in_b, int* out_c) {
            Module1.my(this._native, in_a, in_b, out_c);
        }

        /// <summary>
        ///ARRAY OF INT
        ///</summary>
        public unsafe int @add(int* in_a, int n) {
            return Module1.my(this._native, in_a, n);
        }

        /// <summary>
        ///INT + INT
        ///</summary>
        public unsafe int @add(int in_a, int in_b) {
            return Module1.my(this._native, in_a, in_b);
        }
        
        public unsafe void print(string s) {
            System.IntPtr nativeMemory;
            sbyte* nativeString;
            // Copies s into unmanaged memory as a null-terminated ANSI string. For a null s this
            // call returns IntPtr.Zero, and the check below then skips the free.
            nativeMemory = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(s);
            nativeString = (sbyte*)nativeMemory.ToPointer();
            Module1.mx(this._native, nativeString);
            if (nativeMemory != System.IntPtr.Zero) {
                // The buffer is freed as soon as Module1.mx returns, so the native side must not
                // keep nativeString beyond that call.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(nativeMemory);
            }
        }

        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                // Unlike the other wrappers, cleanup goes through DestroyNative, which passes the
                // pointer together with 1u to Module1.kj.
                this.DestroyNative();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}

// The library's native side (once C++), written in C#: the native classes and the module's functions.

public struct ClassA {
    internal int data;
    /// <summary>
    /// Starts at 0 from zeroed allocation; the setter writes 1, and no shown code sets it back.
    /// </summary>
    internal int status;
}

public struct ClassB {
    internal int data;
    internal int status;
}

public struct ClassC {
    internal int data;
    internal int status;
}

public struct CppClass {
    /// <summary>
    /// The add overloads write 0 here, and mx writes 0 or, for a null string, -1. mz reads the
    /// value back.
    /// </summary>
    internal int status;
}

internal static unsafe class Module1 {

    public static void* @new(uint size) {
        return global::System.Runtime.InteropServices.NativeMemory.AllocZeroed(size);
    }

    public static void @delete(void* p) {
        global::System.Runtime.InteropServices.NativeMemory.Free(p);
    }

    public static int no(global::ClassA* self) {
        return self->status;
    }

    public static int nn(global::ClassA* self) {
        return self->data;
    }

    /// <summary>
    /// Storing data also writes status 1, which the getters nn and no then report unchanged.
    /// </summary>
    public static void nm(global::ClassA* self, int data) {
        self->data = data;
        self->status = 1;
    }

    public static int nl(global::ClassB* self) {
        return self->status;
    }

    public static int nk(global::ClassB* self) {
        return self->data;
    }

    public static void nj(global::ClassB* self, int data) {
        self->data = data;
        self->status = 1;
    }

    public static int ni(global::ClassC* self) {
        return self->status;
    }

    public static int nh(global::ClassC* self) {
        return self->data;
    }

    public static void ng(global::ClassC* self, int data) {
        self->data = data;
        self->status = 1;
    }

    /// <summary>
    /// The scalar deleting destructor: frees the object when flags has the bit 1u set.
    /// </summary>
    public static void kj(global::CppClass* self, uint flags) {
        if ((flags & 1u) != 0u) {
            @delete(self);
        }
    }

    public static int mz(global::CppClass* self) {
        return self->status;
    }

    /// <summary>
    /// C# integer addition is unchecked by default, so int.MaxValue + 1 wraps to int.MinValue here.
    /// </summary>
    public static int my(global::CppClass* self, int a, int b) {
        self->status = 0;
        return a + b;
    }

    /// <summary>
    /// out_c must point to a writable int, and status is reset only after the write.
    /// </summary>
    public static void my(global::CppClass* self, int a, int b, int* out_c) {
        *out_c = a + b;
        self->status = 0;
    }

    /// <summary>
    /// Sums the first n elements, so n of 0 or less returns 0. For {1, 2, 3, 100} with n = 3, the
    /// loop stops at index 2 and returns 6.
    /// </summary>
    public static int my(global::CppClass* self, int* a, int n) {
        int sum = 0;
        for (int i = 0; i < n; i++) {
            sum += a[i];
        }
        self->status = 0;
        return sum;
    }

    public static void mx(global::CppClass* self, sbyte* s) {
        // A null string prints nothing and leaves status -1 until the next add or print call
        // overwrites it.
        if (s == null) {
            self->status = -1;
            return;
        }
        // PtrToStringAnsi reads bytes up to the first zero byte.
        global::System.Console.WriteLine(global::System.Runtime.InteropServices.Marshal.PtrToStringAnsi((global::System.IntPtr)s));
        self->status = 0;
    }
}

// What a caller of the library does: each result is printed.
unsafe {
    // The using block disposes the wrapper when it ends, so every call on cpp has to stay inside
    // it.
    using (CppCLI.CppClass cpp = new CppCLI.CppClass()) {
        System.Console.WriteLine("2 + 3 = " + cpp.add(2, 3));
        // stackalloc memory lives only until this method returns, and the count passed next must
        // not exceed the four ints here, since the sum reads that many elements.
        int* numbers = stackalloc int[] { 1, 2, 3, 4 };
        System.Console.WriteLine("1 + 2 + 3 + 4 = " + cpp.add(numbers, 4));
        int sum = 0;
        // This overload returns nothing and writes 5 + 6 = 11 through the pointer into sum.
        cpp.add(5, 6, &sum);
        System.Console.WriteLine("5 + 6 into an int = " + sum);
        // AllocZeroed gives each native object data 0 and status 0 before set_data runs.
        using (CppCLI.ClassA a = new CppCLI.ClassA((global::ClassA*)System.Runtime.InteropServices.NativeMemory.AllocZeroed((nuint)sizeof(global::ClassA))))
        using (CppCLI.ClassB b = new CppCLI.ClassB((global::ClassB*)System.Runtime.InteropServices.NativeMemory.AllocZeroed((nuint)sizeof(global::ClassB)))) {
            a.set_data(7);
            b.set_data(8);
            // add(a, b) yields a new ClassC, released by its own using block.
            using (CppCLI.ClassC c = cpp.add(a, b)) {
                System.Console.WriteLine("ClassA 7 + ClassB 8 = ClassC " + c.get_data() + " (status " + c.GetStatus() + ")");
            }
        }
        cpp.print("Hello from CppClass");
        System.Console.WriteLine("CppClass status " + cpp.GetStatus());
    }
}

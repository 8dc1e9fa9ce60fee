/*
 * Uses xUnit to check the CppCLI wrappers: the ClassA, ClassB and ClassC setters, the three
 * integer add overloads, adding ClassA and ClassB into a given or a new ClassC, print with and
 * without a string, and disposing a wrapper built from null. Each test holds its native objects in
 * using blocks. The print test swaps Console.Out for a StringWriter and restores it in finally.
 */
namespace CppCLI.Tests {

    using System.Runtime.InteropServices;
    using Xunit;

    public unsafe class CppClassTests {

        [Fact]
        public void Wrappers_StoreData_AndSetStatus() {
            using (ClassA a = new ClassA((global::ClassA*)NativeMemory.AllocZeroed((nuint)sizeof(global::ClassA))))
            using (ClassB b = new ClassB((global::ClassB*)NativeMemory.AllocZeroed((nuint)sizeof(global::ClassB))))
            using (ClassC c = new ClassC((global::ClassC*)NativeMemory.AllocZeroed((nuint)sizeof(global::ClassC)))) {
                // Zeroed allocation means status is 0 before any setter is called.
                Assert.Equal(0, a.GetStatus());
                Assert.Equal(0, b.GetStatus());
                Assert.Equal(0, c.GetStatus());
                a.set_data(7);
                // A negative value checks that data keeps its sign.
                b.set_data(-8);
                c.set_data(9);
                Assert.Equal(7, a.get_data());
                Assert.Equal(-8, b.get_data());
                Assert.Equal(9, c.get_data());
                Assert.Equal(1, a.GetStatus());
                Assert.Equal(1, b.GetStatus());
                Assert.Equal(1, c.GetStatus());
            }
        }

        [Fact]
        public void Add_Ints() {
            using (CppClass cpp = new CppClass()) {
                Assert.Equal(5, cpp.add(2, 3));
                int* numbers = stackalloc int[] { 1, 2, 3, 100 };
                // A count of 3 stops before the fourth element, so 100 is left out: 1 + 2 + 3 = 6.
                Assert.Equal(6, cpp.add(numbers, 3));
                int sum = 0;
                // 4 + -6 = -2 arrives in sum through the pointer.
                cpp.add(4, -6, &sum);
                Assert.Equal(-2, sum);
            }
        }

        [Fact]
        public void Add_ClassAAndClassB_IntoGivenOrNewClassC() {
            using (CppClass cpp = new CppClass())
            using (ClassA a = new ClassA((global::ClassA*)NativeMemory.AllocZeroed((nuint)sizeof(global::ClassA))))
            using (ClassB b = new ClassB((global::ClassB*)NativeMemory.AllocZeroed((nuint)sizeof(global::ClassB))))
            using (ClassC given = new ClassC((global::ClassC*)NativeMemory.AllocZeroed((nuint)sizeof(global::ClassC)))) {
                a.set_data(3);
                b.set_data(4);
                // The value 3 + 4 = 7 is both returned and stored in the given ClassC.
                Assert.Equal(7, cpp.add(a, b, given));
                Assert.Equal(7, given.get_data());
                using (ClassC made = cpp.add(a, b)) {
                    Assert.Equal(7, made.get_data());
                    Assert.Equal(1, made.GetStatus());
                }
            }
        }

        [Fact]
        public void Print_WritesLine_AndNullSetsStatusUntilNextCall() {
            System.IO.TextWriter saved = System.Console.Out;
            System.IO.StringWriter output = new System.IO.StringWriter();
            // Redirecting Console.Out captures what print writes through Console.WriteLine.
            System.Console.SetOut(output);
            try {
                using (CppClass cpp = new CppClass()) {
                    cpp.print("hello");
                    Assert.Equal("hello" + System.Environment.NewLine, output.ToString());
                    Assert.Equal(0, cpp.GetStatus());
                    // A null string must write nothing and set status -1.
                    cpp.print(null);
                    Assert.Equal("hello" + System.Environment.NewLine, output.ToString());
                    Assert.Equal(-1, cpp.GetStatus());
                    // A successful add resets status to 0, ending the -1 left by the null print.
                    cpp.add(1, 1);
                    Assert.Equal(0, cpp.GetStatus());
                }
            } finally {
                // Restoring in finally puts the real console back even when an assertion throws.
                System.Console.SetOut(saved);
            }
        }

        [Fact]
        public void Dispose_NullCppClass_MakesNoNativeCall() {
            // Passes if disposing a wrapper built from a null pointer completes without throwing.
            new CppClass(null).Dispose();
        }
    }
}

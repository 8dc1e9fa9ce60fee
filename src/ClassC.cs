namespace CppCLI {
    
    public partial class ClassC {
        
        /// <summary>
        ///Initializes a new instance of the 'ClassC' class.
        ///</summary>
        public unsafe ClassC() {
            // The new wrapper owns the native object, and Dispose frees it.
            this._native = (global::ClassC*)Module1.@new((uint)sizeof(global::ClassC));
        }
    }
}

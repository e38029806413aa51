/*
 * Adds to the partial class ConvTable4933, a ConvTableDoubleMap subclass, one empty static method
 * flagged with a special name.
 */
using System.Runtime.CompilerServices;

using IKVM;
using IKVM.Attributes;
using IKVM.Runtime;

using java.io;
using java.lang;
using java.lang.annotation;
using java.lang.management;
using java.lang.reflect;
using java.math;
using java.security;
using java.util;
using java.util.concurrent.atomic;

#pragma warning disable 1718

namespace com.ibm.as400.access{
    internal partial class ConvTable4933 : ConvTableDoubleMap{
        /// <summary>
        /// baq does nothing and returns at once; NoInlining keeps each call a real call that the
        /// JIT will not fold into its caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void baq(){}
    }
}

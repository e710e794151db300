using System.ComponentModel;

[assembly:System.Reflection.AssemblyVersionAttribute("0.0.0.0")]

/// <summary>
/// EditorBrowsableState.Never only asks code editors to leave the class out of completion lists; it
/// changes neither runtime behaviour nor access. The class has no access modifier, so it is
/// internal, and its members default to private. The table is therefore reachable only from inside
/// this class or through reflection.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
class UnitySourceGeneratedAssemblyMonoScriptTypes
{
    /// <summary>
    /// Groups one source file with the types it declares. Both fields are reference types, so a
    /// default-constructed instance holds null in each. Every instance built in Get sets both
    /// fields, and each monoScriptInfos array there holds at least one element, so code reading
    /// only Get's output never meets a null or empty list.
    /// </summary>
    private struct FileMonoScripts
    {
        /// <summary>
        /// Path of the source file, stored with backslash separators and a leading backslash. In
        /// the literals each doubled backslash escape becomes a single backslash, so the
        /// BurstCompiler entry reads \Library\PackageCache\...\Runtime\BurstCompiler.cs at run
        /// time. Nothing here normalises separators, so comparing against a forward-slash path
        /// needs its own conversion.
        /// </summary>
        public string filePath;
        /// <summary>
        /// Types declared in that file; one file may contribute several, including nested ones, and
        /// a name may repeat within one entry. The SharedStatic entry lists SharedStatic twice,
        /// both partial, so a map keyed only by namespace and class name would hit a duplicate key
        /// inside a single file.
        /// </summary>
        public MonoScriptInfo[] monoScriptInfos;
    }

    /// <summary>
    /// Describes one type by its enclosing path and simple name, with no link back to its file
    /// other than the array that holds it. Being a struct, each array element stores its three
    /// fields inline, and reading an element yields a copy, so changing a field on a local copy
    /// leaves the array untouched.
    /// </summary>
    private struct MonoScriptInfo
    {
        /// <summary>
        /// Holds the full path of whatever encloses the type, not only the C# namespace. A
        /// top-level type gets its namespace, such as Unity.Burst for BurstCompileAttribute. A type
        /// nested one level gets the namespace and outer class joined by a dot, such as
        /// Unity.Burst.BurstCompiler for CommandBuilder. Deeper nesting adds the next outer class
        /// after a plus sign, such as Unity.Burst.Intrinsics.X86+Fma for Union inside Fma inside
        /// X86. Code that splits this string must handle both separators.
        /// </summary>
        public string nameSpace;
        /// <summary>
        /// Simple type name without namespace or outer classes. The same name can appear under
        /// different enclosing paths, as PreserveAttribute does under BurstRuntime, BurstString and
        /// SharedStatic, so it is not unique on its own and must be read together with nameSpace.
        /// </summary>
        public string className;
        /// <summary>
        /// True when the type's declaration is spread across several files, so the same type
        /// appears in several entries. Unity.Burst.Intrinsics.X86 is marked partial in every x86
        /// file, and Arm and Neon in each of the six Arm files. BurstString is partial in both
        /// BurstString.cs and BurstString.Float.cs, while its nested types there are not. A
        /// consumer collecting types across files would need to merge these rather than count each
        /// as distinct.
        /// </summary>
        public bool isPartial;
    }

    /// <summary>
    /// Reports whether the assembly is limited to the editor. The body is a constant, so the answer
    /// never varies between calls, and changing it needs an edit here.
    /// </summary>
    static bool IsEditorOnly()
    {
        // Fixed result: no input or state can make this method return true.
        return false;
    }

    /// <summary>
    /// The method is expression-bodied, so each call evaluates the initializer again and returns
    /// brand-new arrays and struct values. A caller may modify the result without affecting later
    /// calls, but repeated calls allocate every time, so a caller wanting reuse has to cache the
    /// result itself. Entries keep the literal order written below; nothing sorts, filters or
    /// deduplicates them, and files that share a partial type, such as the x86 ones, each get their
    /// own separate entry.
    /// </summary>
    static FileMonoScripts[] Get() => new FileMonoScripts[]
    {
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\BurstCompileAttribute.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst", className = "BurstCompileAttribute", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\BurstCompiler.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst", className = "BurstCompiler", isPartial = false },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.BurstCompiler", className = "CommandBuilder", isPartial = false },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.BurstCompiler", className = "StaticTypeReinitAttribute", isPartial = false },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.BurstCompiler", className = "BurstCompilerHelper", isPartial = false },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.BurstCompiler", className = "FakeDelegate", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\BurstCompilerOptions.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst", className = "BurstCompilerOptions", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\BurstRuntime.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst", className = "BurstRuntime", isPartial = false },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.BurstRuntime", className = "HashCode32", isPartial = false },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.BurstRuntime", className = "HashCode64", isPartial = false },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.BurstRuntime", className = "PreserveAttribute", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\BurstString.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst", className = "BurstString", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.BurstString", className = "PreserveAttribute", isPartial = false },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.BurstString", className = "NumberBuffer", isPartial = false },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.BurstString", className = "FormatOptions", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\BurstString.Float.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst", className = "BurstString", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.BurstString", className = "tBigInt", isPartial = false },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.BurstString", className = "tFloatUnion32", isPartial = false },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.BurstString", className = "tFloatUnion64", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\CompilerServices\\Aliasing.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.CompilerServices", className = "Aliasing", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\CompilerServices\\AssumeRangeAttribute.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.CompilerServices", className = "AssumeRangeAttribute", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\CompilerServices\\Constant.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.CompilerServices", className = "Constant", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\CompilerServices\\Hint.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.CompilerServices", className = "Hint", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\CompilerServices\\IgnoreWarningAttribute.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.CompilerServices", className = "IgnoreWarningAttribute", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\CompilerServices\\SkipLocalsInitAttribute.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.CompilerServices", className = "SkipLocalsInitAttribute", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\FunctionPointer.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst", className = "IFunctionPointer", isPartial = false },
                new MonoScriptInfo () {nameSpace = "Unity.Burst", className = "FunctionPointer", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\Arm\\NEON.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "Arm", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.Arm", className = "Neon", isPartial = true }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\Arm\\NEON_AArch64.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "Arm", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.Arm", className = "Neon", isPartial = true }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\Arm\\NEON_AArch64_crypto.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "Arm", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.Arm", className = "Neon", isPartial = true }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\Arm\\NEON_AArch64_dotprod.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "Arm", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.Arm", className = "Neon", isPartial = true }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\Arm\\NEON_AArch64_rdma.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "Arm", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.Arm", className = "Neon", isPartial = true }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\Arm\\NEON_ctor.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "Arm", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.Arm", className = "Neon", isPartial = true }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\Common.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "Common", isPartial = false },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "BurstTargetCpuAttribute", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\SimdDebugViews.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "V64DebugView", isPartial = false },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "V128DebugView", isPartial = false },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "V256DebugView", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\v128.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "v128", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\v256.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "v256", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\v64.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "v64", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\x86\\Avx.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "X86", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.X86", className = "Avx", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\x86\\Avx2.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "X86", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.X86", className = "Avx2", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\x86\\Bmi1.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "X86", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.X86", className = "Bmi1", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\x86\\Bmi2.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "X86", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.X86", className = "Bmi2", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\x86\\Common.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "X86", isPartial = true }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\x86\\Csr.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "X86", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.X86", className = "RoundingScope", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\x86\\F16C.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "X86", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.X86", className = "F16C", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\x86\\Fma.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "X86", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.X86", className = "Fma", isPartial = false },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.X86+Fma", className = "Union", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\x86\\Popcnt.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "X86", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.X86", className = "Popcnt", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\x86\\Sse.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "X86", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.X86", className = "Sse", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\x86\\Sse2.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "X86", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.X86", className = "Sse2", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\x86\\Sse3.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "X86", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.X86", className = "Sse3", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\x86\\Sse4_1.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "X86", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.X86", className = "Sse4_1", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\x86\\Sse4_2.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "X86", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.X86", className = "Sse4_2", isPartial = false },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.X86+Sse4_2", className = "StrBoolArray", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\Intrinsics\\x86\\Ssse3.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics", className = "X86", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.Intrinsics.X86", className = "Ssse3", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\NoAliasAttribute.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst", className = "NoAliasAttribute", isPartial = false }
        }},
        new FileMonoScripts () { filePath = "\\Library\\PackageCache\\com.unity.burst@1.8.2\\Runtime\\SharedStatic.cs", monoScriptInfos = new MonoScriptInfo[] {
                new MonoScriptInfo () {nameSpace = "Unity.Burst", className = "SharedStatic", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst", className = "SharedStatic", isPartial = true },
                new MonoScriptInfo () {nameSpace = "Unity.Burst.SharedStatic", className = "PreserveAttribute", isPartial = false }
        }}
    };
}

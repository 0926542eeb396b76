// Stand-in for SharpDX.D3DCompiler's ShaderBytecode, CompilationResult, ShaderSignature and ShaderFlags: no HLSL compiler here, the bytecode is the source's bytes.
using System;
using System.Text;

namespace SharpDX.D3DCompiler
{
    [Flags]
    public enum ShaderFlags { None = 0, Debug = 1 }

    public class ShaderBytecode : IDisposable
    {
        public ShaderBytecode(byte[] data) { Data = data; }

        public byte[] Data { get; }

        /// <summary>Keeps the source text, entry point and profile as the "bytecode" (no compiler stands here).</summary>
        public static CompilationResult Compile(string shaderSource, string entryPoint, string profile, ShaderFlags shaderFlags)
        {
            return new CompilationResult(new ShaderBytecode(Encoding.UTF8.GetBytes(profile + ":" + entryPoint + "\n" + shaderSource)));
        }

        public void Dispose() { }

        public static implicit operator byte[](ShaderBytecode bytecode) => bytecode.Data;
    }

    public class CompilationResult : IDisposable
    {
        public CompilationResult(ShaderBytecode bytecode) { Bytecode = bytecode; }

        public ShaderBytecode Bytecode { get; }

        public void Dispose() { }

        public static implicit operator byte[](CompilationResult result) => result.Bytecode.Data;
    }

    public class ShaderSignature : IDisposable
    {
        public ShaderSignature(byte[] data) { Data = data; }

        public byte[] Data { get; }

        public static ShaderSignature GetInputSignature(byte[] shaderBytecode) => new ShaderSignature(shaderBytecode);

        public void Dispose() { }

        public static implicit operator byte[](ShaderSignature signature) => signature.Data;
    }
}

// Stand-in for Unity's engine API (written from the game's callers, no Unity code):
// ComputeShader and ComputeBuffer. There is no GPU: Dispatch runs nothing, and a buffer
// keeps its contents (zeroes, as nothing writes them).
using System;

namespace UnityEngine
{
	public class ComputeShader : Object
	{
		public void SetBuffer(int kernelIndex, string name, ComputeBuffer buffer) { }
		public void Dispatch(int kernelIndex, int threadGroupsX, int threadGroupsY, int threadGroupsZ) { }
	}

	public class ComputeBuffer
	{
		readonly byte[] data;

		public ComputeBuffer(int count, int stride) { data = new byte[count * stride]; }

		public void GetData(Array target) { Buffer.BlockCopy(data, 0, target, 0, Math.Min(data.Length, Buffer.ByteLength(target))); }
		public void Release() { }
	}
}

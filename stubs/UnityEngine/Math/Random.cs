// Stand-in for Unity's engine API (written from the game's callers, no Unity code):
// Random, one seedable generator for the whole process (InitState repeats a run).
// Range(int, int) leaves out max; Range(float, float) and value take both ends in.
using System;

namespace UnityEngine
{
	public static class Random
	{
		static System.Random gen = new System.Random();

		public static void InitState(int seed) { gen = new System.Random(seed); }

		// 0..1, both ends possible.
		public static float value => (float)(gen.Next(0, 16777217) / 16777216.0);

		public static float Range(float min, float max) => min + (max - min) * value;

		public static int Range(int min, int max)
		{
			if (min < max) return (int)(min + (long)(gen.NextDouble() * ((long)max - min)));
			if (min > max) return (int)(min - (long)(gen.NextDouble() * ((long)min - max)));
			return min;
		}

		public static Vector3 onUnitSphere
		{
			get
			{
				// Uniform over the sphere: z uniform in [-1, 1], longitude uniform.
				float z = Range(-1f, 1f);
				double lon = gen.NextDouble() * 2.0 * Math.PI;
				float r = (float)Math.Sqrt(Math.Max(0f, 1f - z * z));
				return new Vector3(r * (float)Math.Cos(lon), r * (float)Math.Sin(lon), z);
			}
		}

		public static Vector3 insideUnitSphere => onUnitSphere * (float)Math.Pow(gen.NextDouble(), 1.0 / 3.0);
	}
}

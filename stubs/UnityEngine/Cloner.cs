// Stand-in for Unity's engine API (no Unity code): the copying behind Object.Instantiate. A GameObject
// hierarchy is rebuilt with all its components; every instance field (public and private) is copied,
// references into the copied hierarchy point at the copy (also inside arrays and lists), arrays and
// lists are new, other references are shared (a field the constructor already filled keeps its own value).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	internal static class Cloner
	{
		static readonly Dictionary<Type, Action<object, object, Dictionary<Object, Object>>> copiers = new Dictionary<Type, Action<object, object, Dictionary<Object, Object>>>();
		static readonly Dictionary<Type, Func<object>> makers = new Dictionary<Type, Func<object>>();

		internal static GameObject CopyTree(GameObject go, Dictionary<Object, Object> map)
		{
			var pairs = new List<Component>();
			var root = CopyNode(go, map, pairs);
			foreach (var c in pairs) CopierFor(c.GetType())(c, map[c], map);
			return root;
		}

		static GameObject CopyNode(GameObject go, Dictionary<Object, Object> map, List<Component> pairs)
		{
			var copy = new GameObject(go.name) { tag = go.tag, layer = go.layer };
			copy.active = go.active;
			map[go] = copy;
			Transform t = go.transform, ct = copy.transform;
			map[t] = ct;
			ct.localPos = t.localPos; ct.localRot = t.localRot; ct.localScl = t.localScl;
			foreach (var c in go.components)
			{
				if (c is Transform || c.destroyed) continue;
				var cc = (Component)Make(c.GetType());
				cc.gameObject = copy;
				if (c is Behaviour b) ((Behaviour)cc).enabledField = b.enabledField;
				copy.components.Add(cc);
				map[c] = cc;
				pairs.Add(c);
			}
			foreach (var child in t.children)
			{
				var cg = CopyNode(child.gameObject, map, pairs);
				cg.transform.parentT = ct;
				ct.children.Add(cg.transform);
			}
			return copy;
		}

		internal static object Make(Type type)
		{
			if (!makers.TryGetValue(type, out var make))
			{
				var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				make = ctor != null ? Expression.Lambda<Func<object>>(Expression.Convert(Expression.New(ctor), typeof(object))).Compile()
					: () => RuntimeHelpers.GetUninitializedObject(type);
				makers[type] = make;
			}
			return make();
		}

		static bool IsEngineBase(Type t)
		{
			return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(Transform) || t == typeof(object);
		}

		static Action<object, object, Dictionary<Object, Object>> CopierFor(Type type)
		{
			if (copiers.TryGetValue(type, out var copier)) return copier;
			var src = Expression.Parameter(typeof(object), "src");
			var dst = Expression.Parameter(typeof(object), "dst");
			var map = Expression.Parameter(typeof(Dictionary<Object, Object>), "map");
			var s = Expression.Variable(type, "s");
			var d = Expression.Variable(type, "d");
			var body = new List<Expression> { Expression.Assign(s, Expression.Convert(src, type)), Expression.Assign(d, Expression.Convert(dst, type)) };
			var readOnly = new List<FieldInfo>();
			// Every field on the classes between the type and the engine base classes is copied
			// here, private and non-serialized ones included. Unity's Instantiate copies only
			// serialized fields.
			for (var t = type; !IsEngineBase(t); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly) { readOnly.Add(f); continue; }
					Expression from = Expression.Field(s, f), to = Expression.Field(d, f);
					// A field holding an ordinary class instance, such as a dictionary, is shared
					// with the source here, and only if the constructor left it null. Unity's
					// Instantiate gives a serializable class field its own copy.
					var ft = f.FieldType;
					if (ft.IsValueType || ft == typeof(string)) body.Add(Expression.Assign(to, from));
					else if (typeof(Delegate).IsAssignableFrom(ft)) continue;
					else if (typeof(Object).IsAssignableFrom(ft) || ft.IsArray || IsList(ft))
						body.Add(Expression.Assign(to, Expression.Convert(Expression.Call(typeof(Cloner).GetMethod(nameof(Remap), BindingFlags.Static | BindingFlags.NonPublic), Expression.Convert(from, typeof(object)), map), ft)));
					else body.Add(Expression.IfThen(Expression.Equal(to, Expression.Constant(null, ft)), Expression.Assign(to, from)));
				}
			var compiled = Expression.Lambda<Action<object, object, Dictionary<Object, Object>>>(Expression.Block(new[] { s, d }, body), src, dst, map).Compile();
			copier = readOnly.Count == 0 ? compiled : (a, b, m) =>
			{
				compiled(a, b, m);
				foreach (var f in readOnly) if (f.FieldType.IsValueType || f.FieldType == typeof(string)) f.SetValue(b, f.GetValue(a));
			};
			copiers[type] = copier;
			return copier;
		}

		static bool IsList(Type t) { return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>); }

		// The copy of a value held in a field: a mapped engine object, or a new array/list with its elements copied the same way.
		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value == null) return null;
			if (value is Object o) return map.TryGetValue(o, out var c) ? c : o;
			if (value is Array a)
			{
				var copy = (Array)a.Clone();
				var et = a.GetType().GetElementType();
				if (a.Rank == 1 && !et.IsValueType && et != typeof(string))
					for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && IsList(value.GetType()))
			{
				var copy = (IList)Activator.CreateInstance(value.GetType(), list.Count);
				var et = value.GetType().GetGenericArguments()[0];
				bool deep = !et.IsValueType && et != typeof(string);
				foreach (var e in list) copy.Add(deep ? Remap(e, map) : e);
				return copy;
			}
			return value;
		}
	}
}

/*
 * Writes an object graph to a file with BinaryFormatter and reads it back, with
 * LocalAssemblyBinder set on both formatters. load returns null when the file is missing, and its
 * finally block closes the stream even when deserializing throws.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public class BinarySave {

	public BinarySave() {
	}

	public static void save(object graph, string path) {
		Stream stream = File.Open(path, FileMode.Create);
		BinaryFormatter serializer = new BinaryFormatter();
		serializer.Binder = new LocalAssemblyBinder();
		serializer.Serialize(stream, graph);
		stream.Close();
	}

	public static object load(string path) {
		if (!File.Exists(path)) {
			return null;
		}
		Stream stream = null;
		object o;
		try {
			// The file can disappear between the Exists check and the open, so that case also
			// yields null.
			stream = File.Open(path, FileMode.Open);
		} catch (FileNotFoundException) {
			return null;
		}
		BinaryFormatter formatter = new BinaryFormatter();
		formatter.Binder = new LocalAssemblyBinder();
		try {
			o = formatter.Deserialize(stream);
		} finally {
			stream.Close();
		}
		return o;
	}
}

public sealed class LocalAssemblyBinder : SerializationBinder {
	public LocalAssemblyBinder() {
	}

	/// <summary>
	/// Ignores the assembly recorded in the stream and resolves the type name against the executing
	/// assembly instead; returns null when either name is null or empty, or when Type.GetType finds
	/// no match.
	/// </summary>
	public override Type BindToType(string assemblyName, string typeName) {
		if (!String.IsNullOrEmpty(assemblyName) && !String.IsNullOrEmpty(typeName)) {
			Type typeToDeserialize = null;
			assemblyName = Assembly.GetExecutingAssembly().FullName;
			typeToDeserialize = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
			return typeToDeserialize;
		}
		return null;
	}
}

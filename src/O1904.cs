using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public class O1904 {

	public O1904() {
	}

	public static void O1905(object graph, string path) {
		Stream stream = File.Open(path, FileMode.Create);
		BinaryFormatter serializer = new BinaryFormatter();
		serializer.Binder = new O1911();
		serializer.Serialize(stream, graph);
		stream.Close();
	}

	public static object O1908(string path) {
		if (!File.Exists(path)) {
			return null;
		}
		Stream stream = null;
		object o;
		try {
			stream = File.Open(path, FileMode.Open);
		} catch (FileNotFoundException) {
			return null;
		}
		BinaryFormatter formatter = new BinaryFormatter();
		formatter.Binder = new O1911();
		try {
			o = formatter.Deserialize(stream);
		} finally {
			stream.Close();
		}
		return o;
	}
}

public sealed class O1911 : SerializationBinder {
	public O1911() {
	}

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

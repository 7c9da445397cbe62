// Stand-in for Unity's bridge to the phone's Java side, not Android: AndroidJavaClass and AndroidJavaObject
// as the scripts use them for com.unity3d.player.UnityPlayer's currentActivity. Nothing runs on a phone:
// each Call is printed, and so recorded in the engine's output, with its arguments.
using System.Linq;

namespace UnityEngine {

public class AndroidJavaObject {
	protected readonly string javaName;
	public AndroidJavaObject(string className) { javaName = className; }
	public void Call(string methodName, params object[] args) =>
		Debug.Log($"Java {javaName}.{methodName}({string.Join(", ", args.Select(a => a ?? "null"))})");
	public ReturnType Call<ReturnType>(string methodName, params object[] args) {
		Call(methodName, args);
		return default;
	}
}

public class AndroidJavaClass : AndroidJavaObject {
	public AndroidJavaClass(string className) : base(className) { }
	public FieldType GetStatic<FieldType>(string fieldName) => (FieldType)(object)new AndroidJavaObject(javaName + "." + fieldName);
}

}

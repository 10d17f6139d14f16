// Stand-in of Unity's Android bridge (UnityEngine): the hosting activity is not here, so a call to it
// writes the method and its arguments to standard output.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args) =>
            Console.WriteLine("activity: " + methodName + " " + string.Join(" ", args));
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        /// <summary>The activity stand-in, whatever static field is asked for.</summary>
        public FieldType GetStatic<FieldType>(string fieldName) => (FieldType)(object)new AndroidJavaObject();
    }
}

/*
 * Returns the first component of type T found on any GameObject with a given tag, or null if none
 * has one; without a tag, the type's simple name is used as the tag.
 */
using UnityEngine;

public class Hierarchy : MonoBehaviour {
	public static T GetComponentWithTag<T>() where T : Component {
		string tag = typeof(T).Name;
		return GetComponentWithTag<T>(tag);
	}

	public static T GetComponentWithTag<T>(string tag) where T : Component {
		var sceneObjects = GameObject.FindGameObjectsWithTag(tag);

		foreach(var obj in sceneObjects) {
			var result = obj.GetComponent<T>();
			if(result != null) {
				return result;
			}
		}

		return null;
	}
}

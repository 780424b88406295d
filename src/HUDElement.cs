/*
 * Draws a tree of HUD elements through IMGUI. An element with a parent joins that parent's child
 * list in Start, and only root elements draw in OnGUI, after setting GUI.depth from their depth.
 * Drawing multiplies the incoming matrix and color by every HUDBehaviour on the object, hands the
 * result to each HUDLayer, then passes it on to the children, so a behaviour's transform and tint
 * reach the whole subtree.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class HUDElement : MonoBehaviour {
	public int depth;
	public HUDElement parent;
	List<HUDElement> children = new List<HUDElement>();

	protected void Start() {
		if(parent!=null) {
			parent.children.Add(this);
		}
	}

	protected void OnGUI() {
		if(parent == null) {
			GUI.depth = depth;
			Draw(Matrix4x4.identity, Color.white);
		}
	}

	void Draw(Matrix4x4 matrix, Color color) {
		foreach(var behaviour in GetComponents<HUDBehaviour>()) {
			matrix *= behaviour.GetMatrix();
			color *= behaviour.GetColor();
		}

		foreach(var layer in GetComponents<HUDLayer>()) {
			layer.Draw(matrix, color);
		}

		// Walks backwards so destroyed children, which compare equal to null, can be removed
		// during the loop without skipping an entry.
		for(int i=children.Count-1; i>=0; i--) {
			var child = children[i];
			if(child == null) {
				children.RemoveAt(i);
			}
			else {
				child.Draw(matrix, color);
			}
		}
	}


	public HUDLayer GetLayer(string name) {
		return GetLayer<HUDLayer>(name);
	}
	public T GetLayer<T>() where T : HUDLayer {
		return GetComponents<T>().FirstOrDefault();
	}
	public T GetLayer<T>(string name) where T : HUDLayer {
		return GetComponents<T>().Where((layer) => layer.GetName()==name).FirstOrDefault();
	}

	public HUDBehaviour GetBehaviour(string name) {
		return GetBehaviour<HUDBehaviour>(name);
	}
	public T GetBehaviour<T>() where T : HUDBehaviour {
		return GetComponents<T>().FirstOrDefault();
	}
	public T GetBehaviour<T>(string name) where T : HUDBehaviour {
		return GetComponents<T>().Where((behaviour) => behaviour.GetName()==name).FirstOrDefault();
	}

	public YieldInstruction Activate(string name) {
		// The lookups return null when nothing matches, and calling Activate on that null throws a
		// NullReferenceException.
		return GetBehaviour(name).Activate();
	}
	public YieldInstruction Activate<T>() where T : HUDBehaviour {
		return GetBehaviour<T>().Activate();
	}
	public YieldInstruction Activate<T>(string name) where T : HUDBehaviour {
		return GetBehaviour<T>(name).Activate();
	}
}

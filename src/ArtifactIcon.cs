/*
 * Unity component that only exposes a public, inspector-serialized array of sprites.
 */
using UnityEngine;

using UnityEngine.UI;

public class ArtifactIcon : MonoBehaviour {
	public Sprite[] artifactIconSpriteList;
	
}

// Stand-in for 2D Toolkit's tk2dButton: an empty component. The scripts use only `enabled`; the player
// sends a tapped button's message only while it is enabled.
using UnityEngine;

public class tk2dButton : MonoBehaviour {
}

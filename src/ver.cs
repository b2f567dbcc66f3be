/*
 * An empty component: Start and the mouse-down handler do nothing.
 */
using UnityEngine;

public class ver : MonoBehaviour {

	void Start () {
	
	}

    private void OnMouseDown()
    {
        
    }
}

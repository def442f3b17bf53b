/*
 * Empty component; it adds no behaviour to the object that carries it.
 */
using UnityEngine;

public class displayshield : MonoBehaviour {

}

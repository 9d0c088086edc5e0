/*
 * Has no members or behaviour; it only marks the object it is attached to.
 */
using UnityEngine;

public class ThisIsPlayer : MonoBehaviour
{
}

/*
 * Each frame turns the object toward the camera at the object's own height, so it only yaws.
 */
using UnityEngine;

public class LookAtCameraYonly : MonoBehaviour {
 public Camera cameraToLookAt;
 
   
  
  void Update () {
  var v = cameraToLookAt.transform.position - transform.position;
    v.x = v.z = 0.0f;
    transform.LookAt(cameraToLookAt.transform.position - v); 
    }
}

public class LookAtCameraY : LookAtCameraYonly {}

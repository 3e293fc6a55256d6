/*
 * Switches the view between two cameras whenever a touch begins on a GUI texture, toggling between
 * the upward camera and the main camera and restoring the main camera's SmoothFollow height and
 * distance on return.
 */
using UnityEngine;

public class k_CameraControlyeni : MonoBehaviour {
	public int tik = 0;
	
	public GameObject cameramain;
	public GameObject camerayukari;
	
	public GUITexture guitexture_camera;
	public int degertik=0;
	
	public void  Update (){
		if(Input.touchCount!=0){
			for(var i = 0; i < Input.touchCount; i++)
			{
				var touch = Input.touches[i];
				if(touch.phase == TouchPhase.Began&&guitexture_camera.HitTest(touch.position)){
					
					// The counter runs 1, 2, then back to 0, and two touches starting on the
					// button in the same frame advance it twice, ending on the main camera.
					degertik =degertik+1;
					if(degertik==1)
					{
					cameramain.active=false;
					camerayukari.active=true;
					}
					else if(degertik==2)
					{
					cameramain.active=true;
					camerayukari.active=false;
					SmoothFollow smoothFollow = (SmoothFollow)cameramain.GetComponent(typeof(SmoothFollow));
           				smoothFollow.height=5.5f;
	   				smoothFollow.distance=12;
					degertik=0;
					}
				}
			}
		}
	}
	
	public void  OnGUI (){
		
	}
}

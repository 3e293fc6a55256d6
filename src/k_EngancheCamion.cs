/*
 * Hitches a trailer to a truck. While a collider tagged EngancheCamion touches one tagged
 * EngancheAcoplado, a button appears. Tapping it links the ConfigurableJoint to engancheCamion,
 * and tapping again clears the link.
 */
using UnityEngine;

public class k_EngancheCamion : MonoBehaviour {
	
	public Texture2D texturatDesenganchar;	
	public bool permitirEnganchar;
	public bool enganchado;
	public ConfigurableJoint cfgJoint;	
				
	public Rigidbody engancheCamion;
	public GUITexture guiEnganche;
	public Texture2D texturaEnganchar;
	
	public void  OnTriggerStay (Collider other){
		// This runs every physics step while the two stay in contact, so after unhitching the
		// button shows the hitch texture again.
		if(GetComponent<Collider>().tag=="EngancheCamion" && other.tag =="EngancheAcoplado" && enganchado==false){
			guiEnganche.enabled=true;	
			guiEnganche.texture = texturaEnganchar;
			permitirEnganchar=true;
		}
	}
	
	public void  Start (){
		// The button stays hidden until the first contact in OnTriggerStay.
		guiEnganche.enabled=false;
	}
	
	public void  Update (){
		// A tap on the shown button: a touch that begins on it on Android and iPhone, else a click on it.
		bool tap = false;
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
			foreach(Touch touch in Input.touches)
				tap = tap || (touch.phase == TouchPhase.Began && guiEnganche.HitTest(touch.position));
		}
		else tap = Input.GetMouseButtonDown(0) && guiEnganche.HitTest(Input.mousePosition);
		// Unhitching takes priority, so a tap while hitched never calls Enganchar, even if
		// permitirEnganchar is still true.
		if(tap && guiEnganche.enabled){
			if(enganchado) Desenganchar();
			else if(permitirEnganchar) Enganchar();
		}
	}
	
	public void  OnTriggerExit (Collider other){
		if(GetComponent<Collider>().tag=="EngancheCamion" && other.tag=="EngancheAcoplado" && enganchado==false){
			guiEnganche.enabled=false;
		}
		// This is cleared on any exit, whatever the tags, so hitching needs a fresh OnTriggerStay
		// afterwards.
		permitirEnganchar=false;
	}
	
	public void  Enganchar (){
		enganchado = true;
		// Setting connectedBody is what physically ties the two bodies together.
		cfgJoint.connectedBody = engancheCamion;
		guiEnganche.texture = texturatDesenganchar;
	}
	
	public void  Desenganchar (){
		enganchado=false;
		cfgJoint.connectedBody = null;
	}
}

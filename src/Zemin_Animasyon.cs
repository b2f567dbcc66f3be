/*
 * Moves a platform sideways through its Rigidbody2D at Zemin_Hizi, keeping the vertical velocity.
 * The public flags Anim_Baslat and Anim_Durdur start and stop the motion. Side-wall contacts set
 * the direction, and touching the camera asks Zemin_Spawn_Script for another platform.
 */
using UnityEngine;

public class Zemin_Animasyon : MonoBehaviour {

	public bool Anim_Baslat,Anim_Durdur;
	private Rigidbody2D This_Rig;
	public int Zemin_Sayaci;
	public float Zemin_Hizi;
	private RigidbodyConstraints2D Eski_Const;
	private float Eski_velocity_x;
	public GameObject Pause_Button;
	public Zemin_BG_Spawn Zemin_Spawn_Script;


	void Start () {

		Zemin_Hizi = 2;
		Zemin_Sayaci = 0;

		Eski_velocity_x = 0;

		Anim_Baslat = false;

		This_Rig = gameObject.GetComponent<Rigidbody2D> ();




	


	}

	void Anim_Devam_Et() {


		This_Rig.velocity = new Vector2(Eski_velocity_x, This_Rig.velocity.y);



	}

	void Anim(){







				// The int range gives 1 or 2, so left and right are equally likely.
				if (Random.Range (1, 3) == 1) {

					This_Rig.velocity = new Vector2 (-Zemin_Hizi, This_Rig.velocity.y);


				} else {

					This_Rig.velocity = new Vector2 (Zemin_Hizi, This_Rig.velocity.y);
					print (Zemin_Hizi);

				}









	}




	void Anim_Dur(){

		// Keeps the direction it went, for Anim_Devam_Et; the flag stops it again every frame.
		if (This_Rig.velocity.x != 0) {
			Eski_velocity_x = This_Rig.velocity.x;
		}
		This_Rig.velocity = new Vector2 (0, This_Rig.velocity.y);



	}




	void Update () {


		// Iterating a Transform visits its direct children only, and each child tagged Elmas is
		// pinned every frame.
		foreach (Transform t in this.gameObject.GetComponentInChildren<Transform>()) {



			if (t.tag == "Elmas") {



				t.transform.localPosition = new Vector3 (0,0.7f,0);


			}


		}


		if (Anim_Baslat == true) {


			if (Eski_velocity_x != 0) {



				Anim_Devam_Et ();


			} else {

					Anim ();


			}





				// Both flags are cleared, so a start request also cancels a stop request made in
				// the same frame.
				Anim_Baslat = false;
				Anim_Durdur = false;





		}

		if (Anim_Durdur == true) {



				Anim_Dur ();



		}





	}





	void OnCollisionEnter2D(Collision2D Other) {



		// Touching Yan_Zemin_L sets the x velocity to -Zemin_Hizi, and touching Yan_Zemin_R sets
		// it to +Zemin_Hizi.
		if (Other.gameObject.name == "Yan_Zemin_L") {

			gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector2 (-Zemin_Hizi, This_Rig.velocity.y);


		} else if (Other.gameObject.name == "Yan_Zemin_R") {

			gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector2 (Zemin_Hizi, This_Rig.velocity.y);



		}





		if (Other.gameObject.name == "Main Camera") {



			Zemin_Spawn_Script.Random_Zemin_Ekle(gameObject,1,2,"Cim");
			

		}





}





}

/*
 * Walks a character between named waypoint objects with a CharacterController while
 * Saldir.dolansinMi is set, alternating a walking leg with an idle pause. hareketEdiyorMu makes
 * hareketEt run once at the start of each leg, where it replaces oAnkiAranokta with a random
 * neighbour from a fixed table keyed on the current waypoint's name. A leg ends within 3 units of
 * the target, which sets idleMi. The idle branch plays idleIsmi until sayac passes idleSuresi and
 * then clears idleMi, so the next frame starts a new leg.
 */
using UnityEngine;

public class dolan2 : MonoBehaviour
{
	public float yurumeHizi = 0.25f;
	public float idleSuresi = 5f;
	/// <summary>
	/// Must start as one of the BosAraNoktaYardimcisi objects, because its name selects the next
	/// waypoint and its transform is read on every walking frame.
	/// </summary>
	public GameObject oAnkiAranokta;
	public int rastgele;
	public float sayac;
	public string idleIsmi;
	public string yurumeAnimasyonuIsmi;
	/// <summary>
	/// True during a leg; false means the next walking frame must choose a new waypoint first.
	/// </summary>
	public bool hareketEdiyorMu;
	public bool idleMi;
	public GameObject[] araNoktalar;
	CharacterController controller;
	Vector3 velocity;
	public float yercekimi = 0.1f;
	/// <summary>
	/// Scales only the horizontal part of the step while the controller is not grounded; for
	/// example, 0.25 cuts it to a quarter.
	/// </summary>
	public float inAirMultiplier = 0.25f;
	public float stepHeight = 0.1f;
	public float deltaStep = 0.3f;
	/// <summary>
	/// Multiplies the whole step, gravity included.
	/// </summary>
	public float speed = 6.0f;

	void Start ()
	{
		controller = GetComponent<CharacterController>();
	}
	
	void Update ()
	{
		// GetComponent<Saldir> is looked up every frame; while dolansinMi is false nothing here
		// runs, and the leg and idle state are kept as they were.
		if (GetComponent<Saldir>().dolansinMi == true)
		{	
			if (idleMi == false)
			{
				// The next waypoint is chosen before moving, so the first frame after an idle
				// already heads for the new target.
				if (hareketEdiyorMu == false)
				{
					hareketEt();
				}
				
				// LookAt can tilt the body toward the target's height; FaceMovementDirection at
				// the end of the frame replaces this with the level movement direction when the
				// character is moving.
				transform.LookAt(oAnkiAranokta.transform);
				Vector3 direction = oAnkiAranokta.transform.position - transform.position;
				// Flattening before normalizing keeps the horizontal step at unit length, whatever
				// the height difference.
				direction.y = 0;
				direction.Normalize();
				
				if (!controller.isGrounded)
				{
					velocity.y += Physics.gravity.y*Time.deltaTime;
					direction.x *= inAirMultiplier;
					direction.z *= inAirMultiplier;
				}
				
				// The full gravity vector is added after the horizontal scaling. With gravity (0,
				// -9.81, 0), speed 6 and deltaTime 0.02, the step is 0.12 sideways and about 1.18
				// downward, and the controller stops the downward part against the ground.
				direction += Physics.gravity;
				direction *= Time.deltaTime;
				direction *= speed;
				controller.Move( direction );
				// PlayMode.StopAll stops every other clip on each frame, so only the walk clip
				// runs while moving.
				animation.Play(yurumeAnimasyonuIsmi, PlayMode.StopAll);
				
				// The arrival test uses full 3D distance to the target's pivot, height included.
				if ((transform.position - oAnkiAranokta.transform.position).magnitude < 3)
				{
					hareketEdiyorMu = false;
					idleMi = true;
				}
				else
				{
					hareketEdiyorMu = true;
				}
				
				
				if(controller.isGrounded == true)
				{
					velocity = Vector3.zero;	
				}
				
				FaceMovementDirection();			
			}
			else
			{
				// Playing with StopAll on each frame keeps the idle clip as the only one running.
				animation.Play(idleIsmi, PlayMode.StopAll);
				sayac += Time.deltaTime;			
				// The idle length is idleSuresi, 5 seconds unless set otherwise.
				if (sayac > idleSuresi)
				{
					idleMi = false;
					// sayac resets so the next idle starts counting from 0.
					sayac = 0;
				}
			}
		}
	}
	
	/// <summary>
	/// Points the character along its actual horizontal controller velocity, which can differ from
	/// the target direction when it slides along obstacles. Below 0.1 units per second the facing
	/// is left unchanged, so a near-zero vector is never normalized.
	/// </summary>
	void FaceMovementDirection()
	{
	    Vector3 flatVelocity = controller.velocity;
	    flatVelocity.y = 0;
		
		if(flatVelocity.magnitude > 0.1)
		{
			transform.forward = flatVelocity.normalized;
		}
		
	}
	
	/// <summary>
	/// Picks the next waypoint from an adjacency table keyed on the current name. Integer
	/// Random.Range(1, n + 1) yields 1 to n, one value per listed neighbour, so each neighbour is
	/// equally likely. Links need not go both ways: _0 can lead to _9 and _18, but neither of them
	/// lists _0. Targets come from GameObject.Find, which returns null when no active object has
	/// that name, so every listed name must exist as an active object in the scene.
	/// </summary>
	void hareketEt()
	{
		if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_0")
		{
			// Range(1, 8) gives 1 to 7, one for each of the seven neighbours of _0.
			rastgele = Random.Range(1, 8);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_19");
			}
			
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_2");	
			}
			
			else if (rastgele == 3)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_1");	
			}
			
			else if (rastgele == 4)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_18");	
			}
			
			else if (rastgele == 5)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_9");	
			}
			
			else if (rastgele == 6)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_8");	
			}
			
			else if (rastgele == 7)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_3");	
			}
		}
		
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_1")
		{
			rastgele = Random.Range(1, 7);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_0");
			}
			
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_19");	
			}
			
			else if (rastgele == 3)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_20");	
			}
			
			else if (rastgele == 4)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_7");	
			}
			
			else if (rastgele == 5)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_2");	
			}
			
			else if (rastgele == 6)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_24");	
			}
		}
		
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_2")
		{
			rastgele = Random.Range(1, 5);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_0");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_19");	
			}		
			else if (rastgele == 3)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_1");
			}		
			else if (rastgele == 4)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_3");	
			}		
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_3")
		{
			rastgele = Random.Range(1, 5);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_5");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_2");	
			}		
			else if (rastgele == 3)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_4");
			}		
			else if (rastgele == 4)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_0");	
			}		
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_4")
		{
			rastgele = Random.Range(1, 4);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_3");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_8");	
			}		
			else if (rastgele == 3)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_10");
			}		
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_5")
		{
			rastgele = Random.Range(1, 4);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_23");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_6");	
			}		
			else if (rastgele == 3)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_3");
			}		
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_6")
		{
			rastgele = Random.Range(1, 4);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_23");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_5");	
			}		
			else if (rastgele == 3)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_7");
			}		
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_7")
		{
			// _7 has two neighbours, _6 and _1, with even odds.
			rastgele = Random.Range(1, 3);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_6");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_1");	
			}		
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_8")
		{
			rastgele = Random.Range(1, 5);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_0");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_4");	
			}		
			else if (rastgele == 3)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_10");
			}		
			else if (rastgele == 4)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_9");
			}
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_9")
		{
			// Six neighbours, each chosen one time in six.
			rastgele = Random.Range(1, 7);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_14");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_13");	
			}		
			else if (rastgele == 3)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_12");
			}		
			else if (rastgele == 4)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_10");
			}
			else if (rastgele == 5)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_8");	
			}		
			else if (rastgele == 6)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_15");
			}
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_10")
		{
			rastgele = Random.Range(1, 5);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_9");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_12");	
			}		
			else if (rastgele == 3)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_11");
			}		
			else if (rastgele == 4)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_8");
			}		
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_11")
		{
			rastgele = Random.Range(1, 3);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_10");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_12");	
			}		
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_12")
		{
			rastgele = Random.Range(1, 5);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_10");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_9");	
			}		
			else if (rastgele == 3)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_13");
			}		
			else if (rastgele == 4)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_11");
			}
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_13")
		{
			rastgele = Random.Range(1, 5);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_12");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_9");	
			}		
			else if (rastgele == 3)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_14");
			}		
			else if (rastgele == 4)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_15");
			}
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_14")
		{
			rastgele = Random.Range(1, 5);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_15");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_13");	
			}		
			else if (rastgele == 3)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_9");
			}		
			else if (rastgele == 4)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_17");
			}
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_15")
		{
			rastgele = Random.Range(1, 6);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_17");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_13");	
			}		
			else if (rastgele == 3)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_14");
			}		
			else if (rastgele == 4)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_16");
			}
			else if (rastgele == 5)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_9");	
			}		
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_16")
		{
			rastgele = Random.Range(1, 4);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_18");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_17");	
			}		
			else if (rastgele == 3)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_15");
			}		
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_17")
		{
			rastgele = Random.Range(1, 4);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_15");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_14");	
			}		
			else if (rastgele == 3)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_16");
			}		
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_18")
		{
			rastgele = Random.Range(1, 3);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_16");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_19");	
			}		
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_19")
		{
			rastgele = Random.Range(1, 5);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_18");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_1");	
			}		
			else if (rastgele == 3)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_2");
			}		
			else if (rastgele == 4)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_0");
			}
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_20")
		{
			// _20, _21 and _22 form a spur off _1: _20 leads back to _1 or on to _21, and _21
			// leads to _20 or _22.
			rastgele = Random.Range(1, 3);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_1");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_21");	
			}		
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_21")
		{
			rastgele = Random.Range(1, 3);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_22");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_20");	
			}		
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_22")
		{
			// _22 has a single neighbour, so no roll is made and the walk always turns back to
			// _21.
			oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_21");	
		}		
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_23")
		{
			// _23 is listed only by _5 and _6, and it leads back to one of them.
			rastgele = Random.Range(1, 3);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_5");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_6");	
			}		
		}
		else if (oAnkiAranokta.name == "BosAraNoktaYardimcisi_24")
		{
			// _24 is listed only by _1, and it leads to _1 or _20.
			rastgele = Random.Range(1, 3);
			if (rastgele == 1)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_20");	
			}
			else if (rastgele == 2)
			{
				oAnkiAranokta = GameObject.Find("BosAraNoktaYardimcisi_1");	
			}		
		}
		
		// This is set after every call, including when the name matches no case and the target
		// stays the same. After an arrival the character is then already within 3 units, so it
		// idles again and stays at that waypoint.
		hareketEdiyorMu = true;
	}
}

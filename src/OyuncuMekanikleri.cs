/*
 * Drives a character's attack, jump and shield animations each frame, from keys on desktop or from
 * exact coordinates of a control object on mobile. Each action is a flag plus a timer: a trigger
 * sets the flag, each frame while it is set the clip is played with StopAll and deltaTime
 * accumulates, and past a limit the flag and timer reset. The shield freezes when raised, then
 * plays backward on a second timer when it drops. The stored enemy is cleared once its Saldir
 * component reports saldirsinMi false, and an attack turns the character toward it.
 */
using UnityEngine;

public class OyuncuMekanikleri : MonoBehaviour
{
    /// <summary>
    /// Assigned outside this class; Update only looks at it and nulls it.
    /// </summary>
    public GameObject suAnkiDusman;
    /// <summary>
    /// Must be assigned on mobile, since Update reads its position every frame: z starts an attack,
    /// y a jump, x the shield.
    /// </summary>
    public GameObject butonKontrol;
    public bool saldiriyorMu;
    public bool saldirdiMi;
    public bool zipliyorMu;
    public bool kalkanTutuyorMu;
    public bool kalkanTutuyorMuydu;
    /// <summary>
    /// Desktop only: notes an F release during the hold so the shield drops at the next 0.33 s
    /// check.
    /// </summary>
    public bool kalkanTutmaBirakildiMi;

    public bool mobildeMi;

    public float sayacSaldirma;
    public float sayacZiplama;
    public float sayacKalkanTutma;
    /// <summary>
    /// A separate timer for backward playback, so lowering never disturbs the raise timer.
    /// </summary>
    public float sayacKalkanTutma2;

	void Start ()
    {
        // Once stops attack1 at its end instead of looping it.
        animation["attack1"].wrapMode = WrapMode.Once;

        if (Application.isMobilePlatform)
        {
            mobildeMi = true;
        }
        else
        {
            mobildeMi = false;
        }
	}

	void Update ()
    {
        if (mobildeMi)
        {
            if (suAnkiDusman != null)
            {
                if (suAnkiDusman.GetComponent<Saldir>().saldirsinMi == false)
                {
                    suAnkiDusman = null;
                }
            }

            // While z stays at this value the flag is set again each frame, so attacks repeat back
            // to back.
            if(butonKontrol.transform.position.z == -317.22f)
            {
                saldiriyorMu = true;
            }

            if(saldiriyorMu)
            {
                if (suAnkiDusman != null)
                    transform.LookAt(suAnkiDusman.transform);

                // All three actions call Play with StopAll in the order attack, jump, shield, so
                // in a frame with several active, the shield shows over the jump and the jump over
                // the attack.
                animation.Play("attack1", PlayMode.StopAll);
                // Example: at 60 fps, about 38 frames pass before the sum exceeds 0.633 s.
                sayacSaldirma += Time.deltaTime;
                if (sayacSaldirma > 0.633f)
                {
                    saldiriyorMu = false;
                    sayacSaldirma = 0;
                }
            }
            saldirdiMi = false;

            if (butonKontrol.transform.position.y == -71.022f)
            {
                zipliyorMu = true;
            }

            if (zipliyorMu)
            {
                animation.Play("jump", PlayMode.StopAll);
                sayacZiplama += Time.deltaTime;
                if (sayacZiplama > 1.3f)
                {
                    zipliyorMu = false;
                    sayacZiplama = 0;
                }
            }

            if (butonKontrol.transform.position.x == 409.14f)
            {
                kalkanTutuyorMu = true;
            }

            if (kalkanTutuyorMu)
            {
                animation.Play("block", PlayMode.StopAll);
                sayacKalkanTutma += Time.deltaTime;

                if (sayacKalkanTutma > 0.33f)
                {
                    // Speed 0 holds the clip on its current frame; because the flag clears here
                    // too, the else branch reverses it the next frame.
                    animation["block"].speed = 0;
                    kalkanTutuyorMu = false;
                    sayacKalkanTutma = 0f;
                }
                kalkanTutuyorMuydu = true;
            }
            else
            {
                // kalkanTutuyorMuydu stays set after the shield drops, so the reverse clip runs
                // for 0.33 s before the flag clears and the clip gets speed 1 for the next raise.
                if (kalkanTutuyorMuydu)
                {
                    animation["block"].speed = -1;
                    sayacKalkanTutma2 += Time.deltaTime;

                    if (sayacKalkanTutma2 > 0.33f)
                    {
                        kalkanTutuyorMuydu = false;
                        sayacKalkanTutma2 = 0f;
                        // Speed is set back to 1 so the next raise plays forward.
                        animation["block"].speed = 1;
                    }
                }
            }
        }
        else if (!mobildeMi)
        {
            if (suAnkiDusman != null)
            {
                if (suAnkiDusman.GetComponent<Saldir>().saldirsinMi == false)
                {
                    suAnkiDusman = null;
                }
            }

            // GetKeyDown is true only on the frame R goes down, so holding R gives one attack.
            if (Input.GetKeyDown(KeyCode.R))
            {
                saldiriyorMu = true;
            }

            if (saldiriyorMu)
            {
                if (suAnkiDusman != null)
                    transform.LookAt(suAnkiDusman.transform);

                animation.Play("attack1", PlayMode.StopAll);
                sayacSaldirma += Time.deltaTime;
                if (sayacSaldirma > 0.633f)
                {
                    saldiriyorMu = false;
                    sayacSaldirma = 0;
                }
            }
            saldirdiMi = false;

            if (Input.GetKeyDown(KeyCode.Space))
            {
                zipliyorMu = true;
            }

            if (zipliyorMu)
            {
                animation.Play("jump", PlayMode.StopAll);
                // The desktop jump plays at 1.5 times speed and ends after 0.8 s rather than 1.3
                // s.
                GetComponent<Animation>()["jump"].speed = 1.5f;
                sayacZiplama += Time.deltaTime;
                if (sayacZiplama > 0.8f)
                {
                    zipliyorMu = false;
                    sayacZiplama = 0;
                }
            }

            if (Input.GetKeyDown(KeyCode.F))
            {
                kalkanTutuyorMu = true;
            }
            
            if (kalkanTutuyorMu)
            {
                animation.Play("block", PlayMode.StopAll);
                sayacKalkanTutma += Time.deltaTime;

                if (sayacKalkanTutma > 0.33f)
                {
                    animation["block"].speed = 0;
                    sayacKalkanTutma = 0f;

                    // If F is still held, the timer restarts and the check repeats every 0.33 s;
                    // releasing F at 0.5 s drops the shield at the check near 0.66 s.
                    if(kalkanTutmaBirakildiMi)
                    {
                        kalkanTutuyorMu = false;
                        kalkanTutmaBirakildiMi = false;
                    }
                }
                kalkanTutuyorMuydu = true;

                // The release is only seen while the shield flag is set.
                if (Input.GetKeyUp(KeyCode.F))
                {
                    kalkanTutmaBirakildiMi = true;
                }
            }
            else
            {
                if (kalkanTutuyorMuydu)
                {
                    animation["block"].speed = -1;
                    sayacKalkanTutma2 += Time.deltaTime;

                    if (sayacKalkanTutma2 > 0.33f)
                    {
                        kalkanTutuyorMuydu = false;
                        sayacKalkanTutma2 = 0f;
                        animation["block"].speed = 1;
                    }
                }
            }
        }
    }
}

/*
 * On each physics step, reads joystick axes from ETCInput and sets the animator's "speed"
 * parameter to the vertical axis. jump plays the Jumping state, and anm pushes the body upward.
 */
using UnityEngine;

public class plyerScript : MonoBehaviour
{
    float h;
    float v;
    Animator anim;
    Rigidbody rig;

    // Start is called before the first frame update
    void Start()
    {
        rig = gameObject.GetComponent<Rigidbody>();
        anim = GetComponent<Animator>();
    }

    void FixedUpdate()
    {
        h = ETCInput.GetAxis("Horizontal");
        v = ETCInput.GetAxis("Vertical");
        anim.SetFloat("speed", v);


    }
    public void jump()
    {
        anim.Play("Jumping");
    }

    public void anm()
    {
        // With the default ForceMode.Force, one call adds 200 × fixedDeltaTime of momentum, for
        // example 4 at 0.02 s.
        rig.AddForce(Vector3.up * 200);
    }
}

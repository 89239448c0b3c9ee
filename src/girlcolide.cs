using UnityEngine;

/// <summary>
/// Plays the jump when a "girl"-tagged trigger is entered; the Animator must be on the same object.
/// </summary>
public class girlcolide : MonoBehaviour
{
    Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "girl")
        {
            anim.Play("Jumping");
        }
    }
}

using UnityEngine;

public class ZorroJump : MonoBehaviour
{
	
	Animator anim;
	/// <summary>
	/// Hashed once so the trigger is not looked up by name on every press.
	/// </summary>
	int Jump = Animator.StringToHash("Jump");
	// Start is called before the first frame update
	void Start()
    {
		anim = GetComponent<Animator>();
        
	}

    // Update is called once per frame
    void Update()
    {
		float h = Input.GetAxis("Vertical");
		AnimatorStateInfo stateInfo = anim.GetCurrentAnimatorStateInfo(0);
		if (Input.GetKeyDown(KeyCode.Space))
        {
			// Fires on every Space press, even when Mov does not allow the jump.
			anim.SetTrigger(Jump);
		}
		
	}
		
}

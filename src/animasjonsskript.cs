/*
 * Switches a tk2d sprite's clips from Space, A and D input and the CharacterController's grounded
 * state each frame. Update tracks walking, jumping and falling flags; when an airborne stretch
 * ends on ground it plays "land" and hooks HitCompleteDelegate, which then picks run or idle by
 * the walking flag.
 */
using UnityEngine;



public class animasjonsskript : MonoBehaviour
{




    /// <summary>
    /// Not assigned in this class, so it must be set before Update runs.
    /// </summary>
    public CharacterController controller;

    private tk2dAnimatedSprite anim;



    
    private bool walking;
    private bool jumping;
    private bool falling;





    // Use this for initialization
    void Start() {
      
		
		anim = GetComponent<tk2dAnimatedSprite>();


    }



    void HitCompleteDelegate(tk2dAnimatedSprite sprite, int clipId)
    {
        if (walking)
        {
            anim.Play("run");
        }
        else
        {
            anim.Play("idle");
        } 
    }




    void Update () {
	

       if (Input.GetKeyDown(KeyCode.Space) && controller.isGrounded == true && jumping == false)
		{
           
            jumping = true;
			
            anim.Play("jump");
            // Every other clip start clears the callback so a pending landing cannot override it.
            anim.animationCompleteDelegate = null;
			print("Jump");
        }

       else if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.D))
        {
            walking = true;
            anim.Play("run");
            anim.animationCompleteDelegate = null;
            
            // Mirrors the sprite horizontally: A gives x scale -1, D gives 1; if both go down in
            // one frame, A wins.
            transform.localScale = new Vector3(Input.GetKeyDown(KeyCode.A) ? -1F : 1F, 1F, 1F);
            print("Rice KRISPIES F'IN RULES");
        }

        
        else if (Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.D))

        {
            // Airborne release keeps the current clip; walking still clears, so idle follows
            // the landing.
            if (controller.isGrounded == true)
            {
                anim.Play("idle");
                anim.animationCompleteDelegate = null;
            }
            
             walking = false;
            
           

        }


      
        
        // Any frame off the ground ends jumping, so the next check also marks jumps as falling and
        // they land through "land".
        if(controller.isGrounded == false)
        {
            
            
          
            jumping = false;
               
          
            
        }

        
        if (jumping == false && controller.isGrounded == false)
        {
            falling = true;
            print("faller");
        }


        if (falling == true && controller.isGrounded == true)
        {
            print("lande");
            
            jumping = false;
            falling = false;

            anim.Play("land");
            anim.animationCompleteDelegate = HitCompleteDelegate;
          

        }




  
    }

}

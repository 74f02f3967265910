using UnityEngine;

public class swipeCode : MonoBehaviour {
	/// <summary>
	/// Measured in screen pixels; shorter drags are ignored as taps.
	/// </summary>
	public float minSwipeLength = 5f;//the minimum for the swipe to register (helps avoid accidents)
	private Vector2 firstPressPos;//the first position of the mouse 
	private Vector2 secondPressPos;//the relased/second position the mouse goes to
	private Vector2 currentSwipe;//the current swipe direction
	
   /// <summary>
   /// Mouse positions are kept apart from touch positions so the two inputs never mix.
   /// </summary>
   private Vector2 firstClickPos;//the first position of the mouse 
	private Vector2 secondClickPos;//the relased/second position the mouse goes to
	
	void Update ()
	{
		
		DetectSwipe();//detect the swipe motion
	}
	
	public void DetectSwipe()
	{
		//****************** MOBILE INPUT ******************
		
		if(Input.touches.Length > 0)//if we have at least one touch
		{//we are currently using the touch input 
			
			// Only the first touch is read; extra fingers are ignored.
			Touch t = Input.GetTouch(0);//get the first (and only) touch
			if(t.phase == TouchPhase.Began)//if the swipe process began (touch began)
			{
				firstPressPos = new Vector2(t.position.x,t.position.y);//assign the firstPressPos to the position of the touch
                
			}
			if(t.phase == TouchPhase.Ended)//when the user lets go of the screen
			{//we are currently using the touch input 
							
				secondPressPos = new Vector2(t.position.x,t.position.y);//assign the secondPressPos the position where the touch ended
				// Built as a Vector3 and converted back to Vector2, so z is dropped.
				currentSwipe = new Vector3(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
				//create the currentSwipe vector that includes information about the direction and length (magnitude) of the swipe motion
				
				//if the length of the currentSwipe is less than the minimum, don't bother with the rest
				if(currentSwipe.magnitude < minSwipeLength)
					return;
				
				currentSwipe.Normalize();//this makes the vector equal to 1 so that we can easily compare the values of the swipe in the directions
				//Up Swipe

				if(currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
				{
					// *** UP SWIPE DETECTED ***
					// do what ever you want when object is swiped
					
				}
				//Down Swipe
				if(currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
				{
					// *** DOWN SWIPE DETECTED ***
					// do what ever you want when object is swiped
					
				}
				//Right Swipe
				if(currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
				{
					// *** RIGHT SWIPE DETECTED ***
					// do what ever you want when object is swiped 
					
				}
				//LEFT Swipe
				if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
				{
					// *** Left SWIPE DETECTED ***
					// do what ever you want when object is swiped 
					
				}	
				
			}
				
			
		}
		
	else	//there are no touches...I am assumung we are using the mouse		
		{
			
			// Without touches, the left mouse button stands in for a finger.
			if(Input.GetMouseButtonDown(0))//if we press the left click
			{
				firstClickPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
				//set this first position to the place on the screen
			}
			
			if(Input.GetMouseButtonUp(0))//if we once again, let go of the click,
			               {
				secondClickPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);//set second position to where we let go
				currentSwipe = new Vector3(secondClickPos.x - firstClickPos.x, secondClickPos.y - firstClickPos.y);
				//create the currentSwipe vector that includes information about the direction and length
				
				//if the length of the currentSwipe is less than the minimum, don't bother with the rest
				if(currentSwipe.magnitude < minSwipeLength)
					return;
				
				currentSwipe.Normalize();//this makes the vector equal to 1 so that we can easily compare the values of the swipe in the directions
				//Up Swipe

				if(currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
				{
					// *** UP SWIPE DETECTED ***
					// do what ever you want when object is swiped
				}
				//Down Swipe
				if(currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f)
				{
					// *** DOWN SWIPE DETECTED ***
					// do what ever you want when object is swiped
					
				}
				//Right Swipe
				if(currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
				{
					// *** RIGHT SWIPE DETECTED ***
					// do what ever you want when object is swiped 
					
					
				}
				//left Swipe
				if(currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
				{
					// *** LEFT SWIPE DETECTED ***
					// do what ever you want when object is swiped 
					
				}				
			}	
		}	
	}//Close DetectSwipe()
	
}//Close swipeCode()

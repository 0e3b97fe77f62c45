/*
 * Moves a CharacterController each physics step. Input is read only while grounded, so a body in
 * the air keeps its last horizontal velocity while gravity pulls y down, and the CollidedBelow
 * flag from Move sets the next step's grounded state.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class FPSWalker : MonoBehaviour {
	public float speed = 6.0f;
	public float jumpSpeed = 8.0f;
	public float gravity = 20.0f;
	
	private Vector3 moveDirection = Vector3.zero;
	private bool grounded = false;
	
	void FixedUpdate() {
		if (grounded) {
			moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
			
			if (Input.GetButton("Jump"))
				moveDirection.y = jumpSpeed;
		}
		
		// With gravity 20 and a 0.02 s physics step, the vertical speed drops by 0.4 each step.
		moveDirection.y -= gravity * Time.deltaTime;
		
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		CollisionFlags flags = controller.Move(moveDirection * Time.deltaTime);
		grounded = (flags & CollisionFlags.CollidedBelow) != 0;
	}
}

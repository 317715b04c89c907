/*
 * Moves a CharacterController once per frame. Only while grounded does it read input: vertical
 * input adds to forward speed up to maxSpeed, horizontal input turns the object, and Jump sets the
 * upward speed. Gravity then lowers vertical speed every frame. Forward speed is multiplied by the
 * GUIScript speed before the move and decays through friction afterward.
 */
using System;
using UnityEngine;

[Serializable]
public class ChariScript : MonoBehaviour
{
	public GUIScript other;
	public Vector3 start_position;
	public float accel = 0.15f;
	public float friction = 0.995f;
	public float maxSpeed = 30;
	public float rotationSpeed = 8.0f;
	public float jumpSpeed = 50.0f;
	public float gravity = 1.0f;
	private float forwardSpeed;
	private float verticalSpeed;
	private bool isControllable = true;
	private CharacterController controller;
	private Vector3 moveDirection = Vector3.zero;

	public virtual void Start()
	{
		start_position = transform.position;
		// Update reads controller without a null check, so the object needs a CharacterController.
		controller = (CharacterController) GetComponent(typeof(CharacterController));
	}

	public virtual void Update()
	{
		if (controller.isGrounded)
		{
			verticalSpeed = 0;
			forwardSpeed += Input.GetAxis("Vertical")*accel;
			if (forwardSpeed > maxSpeed)
			    forwardSpeed = maxSpeed;
			float turn = Input.GetAxis("Horizontal");
			// Turning is scaled down below speed 3: at forwardSpeed 1.5 a full input turns half as
			// far.
			if (forwardSpeed < 3)
			    turn *= forwardSpeed / 3;
			controller.transform.Rotate(0, turn, 0);
			if (Input.GetButton("Jump"))
			{
				verticalSpeed = jumpSpeed;
			}
		}
		verticalSpeed -= gravity;
		if (forwardSpeed < -1.5f)
		    forwardSpeed = -1.5f;
		moveDirection = new Vector3(0, verticalSpeed, forwardSpeed*other.speed);
		moveDirection = transform.TransformDirection(moveDirection);
		controller.Move(moveDirection*Time.deltaTime);
		// Friction is applied after the move, so with no input a speed of 30 becomes 29.85 for the
		// next frame.
		forwardSpeed *= friction;
	}

	public virtual void Restart()
	{
		transform.position = start_position;
		forwardSpeed = 0;
	}
}

/*
 * Turns touchpad drag into first-person look: every frame the horizontal axis swings this object
 * around the Player and the vertical axis tilts the main camera.
 */
using UnityEngine;
using TouchControlsKit;

namespace Examples
{
    public class FirstPersonExample : MonoBehaviour
    {
        Transform myTransform;
        Transform cameraTransform;
        /// <summary>
        /// Running pitch total in degrees; it persists so the camera keeps its tilt when input
        /// stops.
        /// </summary>
        float rotation;
        public GameObject Player;
       
        void Awake()
        {
            Player = GameObject.FindGameObjectWithTag("Player");
            myTransform = transform;
            cameraTransform = Camera.main.transform;
        }

        void Update()
        {
            float _turnHorizontal = InputManager.GetAxis("Touchpad", "Horizontal");
            float _turnVertical = InputManager.GetAxis("Touchpad", "Vertical");

            PlayerRotation(_turnHorizontal, _turnVertical);
        }

        void PlayerRotation(float horizontal, float vertical)
        {
            if (InputManager.GetAxis("Touchpad", "Horizontal") != 0)
            {
                myTransform.RotateAround(Player.transform.position, new Vector3(0.0f, horizontal * 10f, 0.0f), 1);
            }

                rotation += vertical * 12;
                // Example: vertical input of 1 for six frames adds up to 72, which is clamped to
                // 60, so the pitch stops at 60 degrees.
                rotation = Mathf.Clamp(rotation, -60, 60);
                cameraTransform.localEulerAngles = new Vector3(-rotation, cameraTransform.localEulerAngles.y, 0);
            }
        
    }

}

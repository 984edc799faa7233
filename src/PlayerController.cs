/*
 * Moves the player between lanes along Z with A and D, and turns it among three facings with Q and
 * E. Lane and facing live in the statics Zposition and player_direction, which other classes can
 * read.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public static int player_direction = 0;

    /// <summary>
    /// Lane offset, stepped by 3. Starting from 0, the bounds allow -6, -3, 0, 3 and 6, since the
    /// check runs before the step.
    /// </summary>
    public static float Zposition;
    public GameObject hello;

    void Start()
    {
        // Each round starts from the lane and facing the scene gives, not the last round's.
        Zposition = transform.position.z;
        player_direction = 0;
    }

    void Update()
    {
        // Both lane checks test the value before stepping.
        if (Input.GetKeyDown(KeyCode.A) && Zposition > -4f)
        {
            Zposition -= 3f;
            // X and Y are fixed at 3 and 0.5, so only Z comes from Zposition.
            this.transform.position = new Vector3(3.0f, 0.5f, Zposition);
        }
        if (Input.GetKeyDown(KeyCode.D) && Zposition < 4f)
        {
            Zposition += 3f;
            this.transform.position = new Vector3(3.0f, 0.5f, Zposition);
        }
        if (Input.GetKeyDown(KeyCode.Q))
        {
            Turn(0);
        }
        if (Input.GetKeyDown(KeyCode.E))
        {
            Turn(1);
        }
    }

    /// <summary>
    /// direction 0 turns left and 1 turns right, keeping player_direction within -1 to 1, so a
    /// press past either end does nothing. Angles are set outright rather than added: -1 is -30
    /// degrees, 0 is 0, 1 is 30.
    /// </summary>
    void Turn(int direction)
    {
        if (direction == 0 && player_direction > -1)
        {
            player_direction -= 1;
            if (player_direction == 0)
            {
                this.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            }
            if (player_direction == -1)
            {
                this.transform.localEulerAngles = new Vector3(0.0f, -30.0f, 0.0f);
            }
        }
        if (direction == 1 && player_direction < 1)
        {
            player_direction += 1;
            if (player_direction == 0)
            {
                this.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            }
            if (player_direction == 1)
            {
                this.transform.localEulerAngles = new Vector3(0.0f, 30.0f, 0.0f);
            }
        }
    }
}

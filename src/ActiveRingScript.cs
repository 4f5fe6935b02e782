/*
 * Tracks what is inside a trigger ring and decides when a hit counts. A call to
 * SetColliderEnabled(false) arms the ring. A later true call enables scoring only if something is
 * already inside; otherwise it marks the ring dirty, and further true calls are ignored until the
 * next false call. While enabled, OnTriggerStay reports a good hit to Parent and makes the signal
 * glow, and Update drops the enabled state once nothing is inside.
 */
using UnityEngine;

public class ActiveRingScript : MonoBehaviour {

	public GameControllerScript Parent;

    private int _collisionCount = 0;
    private bool _isEnabled = false;
    private bool _isColliding = false;
    /// <summary>
    /// Starts true, so true calls do nothing before the first false call.
    /// </summary>
    private bool _isDirty = true;

    public bool IsColliding
    {
        get
        {
            return _isColliding;
        }
    }

	void Update () {
        if (_isEnabled == true && _isColliding == false)
        {
            _isEnabled = false;
        }
	}

    public void SetColliderEnabled( bool _enabled )
    {
        if ( _enabled == true )
        {
            if( _isDirty == false )
            {
                if (_isColliding == false)
                {
                    _isDirty = true;
                }
                else
                {
                    _isEnabled = _enabled;
                }
            }
        }
        else
        {
            _isDirty = false;
            _isEnabled = false;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        _collisionCount++;
        _isColliding = true;

        if ( other.gameObject == Parent.GameEndTrigger.gameObject)
        {
            Parent.GameOver();
        }
    }

    private void OnTriggerExit(Collider other)
    {
        // Still colliding while anything else is inside.
        _collisionCount--;
        _isColliding = _collisionCount > 0;
    }

    private void OnTriggerStay(Collider other)
    {
        BoopBoardSignalScript bs = other.gameObject.transform.parent.GetComponent<BoopBoardSignalScript>();

        if ( bs )
        {
            if (_isEnabled)
            {
                Parent.OnGoodHit();
                bs.MakeGlow();
            }
        }
    }
}

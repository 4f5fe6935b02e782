/*
 * Shows one Morse signal on a board by activating one of two child objects: the first for a dot,
 * the second for a dash, or neither when empty. SetSignal and BoopBoardDot do the same thing. Each
 * refreshes the child references, stores the signal, switches the visible child and takes that
 * child's renderer material so MakeGlow can make it emissive. Each instance picks one random
 * colour the first time a material is set and keeps it on later signal changes.
 */
using UnityEngine;

public class BoopBoardSignalScript : MonoBehaviour {

    private Renderer _renderer = null;
    private Material _material = null;
    /// <summary>
    /// Color.clear has alpha 0, which ResetMaterial treats as no colour chosen yet.
    /// </summary>
    private Color _color = Color.clear;
    private Color[] _colors = { Color.red, Color.blue, Color.green, Color.yellow, Color.cyan, Color.magenta, new Color(1,1,0) };

    public Material InertMaterial;
    public Material GlowMaterial;

    private GameObject _dotGameObject;
    private GameObject _dashGameObject;
    private GameControllerScript.MorseSignals _signal;

    private bool _interactStarted;
    private bool _interactEnded;
    private float _interactTime;

    //Getters
    public GameControllerScript.MorseSignals Signal
    {
        get
        {
            return _signal;
        }
    }

    public int Height 
    {
        get
        {
            return GetHeight();
        }
    }

    void Start () {
		GetChildren();
	}

    public void BoopBoardDot(GameControllerScript.MorseSignals _signal  )
    {
        // Children are fetched again here so this works when called before Start has run.
        GetChildren();

        this._signal = _signal;

        UpdateObject();
    }

    public void SetSignal(GameControllerScript.MorseSignals _signal  )
    {
        GetChildren();

        this._signal = _signal;

        UpdateObject();
    }

    void GetChildren()
    {
        _dotGameObject = gameObject.transform.GetChild(0).gameObject;
        _dashGameObject = gameObject.transform.GetChild(1).gameObject;
    }

    void UpdateObject()
    {
        switch( _signal )
        {
            case GameControllerScript.MorseSignals.Dot:
                _dotGameObject.SetActive( true );
                _dashGameObject.SetActive( false );

                _renderer = _dotGameObject.GetComponent<Renderer>();
                // Renderer.material gives this renderer its own material instance, so colour and
                // emission changes affect only this object.
                _material = _renderer.material;

                break;

            case GameControllerScript.MorseSignals.Dash:
                _dotGameObject.SetActive(false);
                _dashGameObject.SetActive(true);

                _renderer = _dashGameObject.GetComponent<Renderer>();
                _material = _renderer.material;

                break;

            // For Empty, _renderer and _material keep their previous values, so ResetMaterial
            // recolours the material of the now hidden child.
            case GameControllerScript.MorseSignals.Empty:
                _dotGameObject.SetActive(false);
                _dashGameObject.SetActive(false);

                break;
        }

        ResetMaterial();
    }

    public void MakeGlow()
    {
        _material.globalIlluminationFlags = MaterialGlobalIlluminationFlags.RealtimeEmissive;
        DynamicGI.SetEmissive(_renderer, Color.white * 2 );

        _material.SetColor("_EmissionColor", Color.white );

        DynamicGI.UpdateEnvironment();
    }

    void ResetMaterial()
    {
        if (_material == null)
        {
            return;
        }

        if( _color.a == 0 )
        {
            _color = _colors[Random.Range(0, _colors.Length)];
        }

        _material.color = _color;
    }

    int GetHeight()
    {
        switch( _signal )
        {
            case GameControllerScript.MorseSignals.Dot:
                return 1;

            // A dash counts as three units, while a dot or an empty slot counts as one; any other
            // value gives 0.
            case GameControllerScript.MorseSignals.Dash:
                return 3;

            case GameControllerScript.MorseSignals.Empty:
                return 1;

            default:
                return 0;
        }
    }
}

using UnityEngine;
using UnityEngine.UI;
using MoreMountains.NiceVibrations;

/// <summary>
/// Swaps the button sprite on press and release, with haptic feedback and a click sound on press.
/// </summary>
public class BackButtonAni : MonoBehaviour
{
    public Button button;
    public Sprite pushed;
    public Sprite notPushed;
    public AudioClip MusicClip;
    public AudioSource MusicSource;
    // Start is called before the first frame update
    void Start()
    {
        // Assigns the clip once, so Down only has to call Play.
        MusicSource.clip = MusicClip;
    }

    public void Up()
    {
        button.image.sprite = notPushed;
    }

    public void Down()
    {
        button.image.sprite = pushed;
        MMVibrationManager.Haptic(HapticTypes.Selection);
        MusicSource.Play();
    }
    // Update is called once per frame
    void Update()
    {

    }
}

/*
 * Plays all game audio through one persistent manager: a looping music source and pairs of left
 * and right effect sources for each kind of battle sound. The first instance claims the static
 * slot in Awake and loads the saved music and effect volumes from PlayerPrefs; the static members
 * reach through that slot, so they need a live instance. Effect sources share one volume, the
 * effect setting times the master volume, which ApplyVolumeSFX sets and which fades and stops
 * restore afterward. A dictionary keeps one fade coroutine per source so a new fade or a stop can
 * cancel the running one. Volume steps change and save the settings, and the manager can move
 * itself to the menu, battle or world camera position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AudioManager : MonoBehaviour
{

    /// <summary>
    /// Set by the first Awake; the static methods dereference it, so calling them before any
    /// manager wakes throws a NullReferenceException.
    /// </summary>
    public static AudioManager instance = null;

    /* BGM */
    public AudioSource bgmSource;
    /// <summary>
    /// Seconds a fade from full volume takes, since FadeOut lowers volume by deltaTime divided by
    /// this each frame.
    /// </summary>
    public float fadeTime;
    [SerializeField] private AudioSource ui = default;
    [SerializeField] private AudioSource winLose = default;
    [SerializeField] private AudioSource attackLeft = default;
    [SerializeField] private AudioSource attackRight = default;
    [SerializeField] private AudioSource skillLeft = default;
    [SerializeField] private AudioSource skillRight = default;
    [SerializeField] private AudioSource buffLeft = default;
    [SerializeField] private AudioSource buffRight = default;
    [SerializeField] private AudioSource hurtLeft = default;
    [SerializeField] private AudioSource hurtRight = default;
    [SerializeField] private AudioSource hurtCritLeft = default;
    [SerializeField] private AudioSource hurtCritRight = default;
    [SerializeField] private AudioSource leapLeft = default;
    [SerializeField] private AudioSource leapRight = default;
    [SerializeField] private AudioSource dieLeft = default;
    [SerializeField] private AudioSource dieRight = default;
    [SerializeField] private AudioSource specialLeft = default;
    [SerializeField] private AudioSource specialRight = default;

    /// <summary>
    /// The two sources chosen by index in SetFading, PlaySFXDelayed and StopPreviousClip: 0 picks
    /// lcLeft and any other value lcRight.
    /// </summary>
    [SerializeField] private AudioSource lcLeft = default;
    [SerializeField] private AudioSource lcRight = default;
    /// <summary>
    /// The transform the manager copies its position from; Awake points it at the manager itself
    /// and the Set...Position methods repoint it.
    /// </summary>
    [SerializeField] private Transform position = default;
    /* setup position change listener by change event position prefab */
    [SerializeField] private GameObject menuListener = default;
    [SerializeField] private Camera battleCamera = default;

    [SerializeField] private Camera worldCam = default;

    /// <summary>
    /// Holds the running FadeOut per source; an entry leaves when its fade ends or the source is
    /// stopped through StopPreviousClip.
    /// </summary>
    private readonly Dictionary<AudioSource, Coroutine> fadings = new Dictionary<AudioSource, Coroutine>();

    /* Configuration (UI) */
    [Header("Configuration (UI)")]
    [SerializeField] private float mkPlus = default;
    /// <summary>
    /// mkPlus and mkMinus are the step sizes added or subtracted by PlusBGM, MinusBGM, PlusSFX and
    /// MinusSFX.
    /// </summary>
    [SerializeField] private float mkMinus = default;

    /* AudioClip */
    [Header("BGM MUSIC")]
    [SerializeField] AudioClip[] backgroundMusic = default;
    [SerializeField][Range(0f, 1f)] public float volumeBgm = default;

    [Header("SFX UI")]
    [SerializeField] AudioClip[] uiSfxs = default;

    [Header("SFX")]
    [SerializeField][Range(0f, 1f)] public float volumeSfx = default;

    [Header("Master Volume")]
    [SerializeField][Range(0f, 1f)] private float volumeMaster = default;

    private const string prefBGMVol = "bgmvol";
    private const string prefSFXVol = "sfxvol";
    /// <summary>
    /// Music volume saved by FadeOutBGM before it lowers the volume, and restored by NormalizeBgm.
    /// </summary>
    private float tempBgm;

    void Awake()
    {
        // A newer copy destroys itself and leaves the static slot to the existing manager.
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
            return;
        }

        position = this.transform;
        // Saved settings, with 1 for music and 0.6 for effects when nothing has been saved yet.
        volumeBgm = PlayerPrefs.GetFloat(prefBGMVol, 1f);
        volumeSfx = PlayerPrefs.GetFloat(prefSFXVol, 0.6f);

    }

    void Start()
    {
        // Runs in Start so every effect source gets the loaded setting scaled by master.
        ApplyVolumeSFX();
    }

    /// <summary>
    /// Stores the battle camera and menu listener that SetBattlePosition and SetMenuPosition later
    /// move to, so it has to run before those.
    /// </summary>
    public static void GetCam(GameObject a, GameObject listenMenu)
    {
        instance.menuListener = listenMenu;
        instance.battleCamera = a.GetComponent<Camera>();
    }

    public void SetFading(int index)
    {
        if (index == 0)
        {
            SetFading(lcLeft);
        }
        else
        {
            SetFading(lcRight);
        }
    }

    public void SetFading(AudioSource audioSource)
    {
        if (audioSource.isPlaying)
        {
            // Each source tracks its own fade, so StopPreviousClip stops only that source's fade.
            Coroutine previous;
            if (fadings.TryGetValue(audioSource, out previous))
            {
                StopCoroutine(previous);
            }
            // Storing the new coroutine replaces the old entry, so the dictionary holds only the
            // fade that is running.
            fadings[audioSource] = StartCoroutine(FadeOut(audioSource));
        }
    }

    /// <summary>
    /// Queues a clip on a left source after delay seconds of scaled time; sourceIndex 1 to 8 picks
    /// attack, skill, buff, hurt, hurt crit, leap, die or special, and any other index plays
    /// nothing. A null clip is dropped before the wait starts.
    /// </summary>
    public void PlaySFXL(AudioClip audio, float delay, int sourceIndex, float volume = 1f)
    {
        if (audio != null)
        {
            StartCoroutine(PlaySFXLOneShot(audio, delay, volume, sourceIndex));
        }
    }

    public void PlayInteractableClip(AudioClip audio)
    {
        buffLeft.PlayOneShot(audio);
    }

    private IEnumerator PlaySFXLOneShot(AudioClip audio, float delay, float volume, int sourceIndex)
    {
        yield return new WaitForSeconds(delay);
        switch (sourceIndex)
        {
            case 1:
                attackLeft.PlayOneShot(audio, volume);
                break;
            case 2:
                skillLeft.PlayOneShot(audio, volume);
                break;
            case 3:
                buffLeft.PlayOneShot(audio, volume);
                break;
            case 4:
                hurtLeft.PlayOneShot(audio, volume);
                break;
            case 5:
                hurtCritLeft.PlayOneShot(audio, volume);
                break;
            case 6:
                leapLeft.PlayOneShot(audio, volume);
                break;
            case 7:
                dieLeft.PlayOneShot(audio, volume);
                break;
            case 8:
                specialLeft.PlayOneShot(audio, volume);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Mirror of PlaySFXL on the right-hand sources with the same numbering, e.g. 4 plays on
    /// hurtRight.
    /// </summary>
    public void PlaySFXR(AudioClip audio, float delay, int sourceIndex, float volume = 1f)
    {

        if (audio != null)
        {
            StartCoroutine(PlaySFXROneShot(audio, delay, volume, sourceIndex));
        }
    }

    private IEnumerator PlaySFXROneShot(AudioClip audio, float delay, float volume, int sourceIndex)
    {
        yield return new WaitForSeconds(delay);
        switch (sourceIndex)
        {
            case 1:
                attackRight.PlayOneShot(audio, volume);
                break;
            case 2:
                skillRight.PlayOneShot(audio, volume);
                break;
            case 3:
                buffRight.PlayOneShot(audio, volume);
                break;
            case 4:
                hurtRight.PlayOneShot(audio, volume);
                break;
            case 5:
                hurtCritRight.PlayOneShot(audio, volume);
                break;
            case 6:
                leapRight.PlayOneShot(audio, volume);
                break;
            case 7:
                dieRight.PlayOneShot(audio, volume);
                break;
            case 8:
                specialRight.PlayOneShot(audio, volume);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Stops the current track, then plays the new clip after delay seconds and keeps it looping; a
    /// null clip leaves the current music playing.
    /// </summary>
    public void PlayMusic(AudioClip audio, float delay = 0.0f)
    {
        if (audio != null)
        {
            StopMusic();
            bgmSource.clip = audio;
            bgmSource.PlayDelayed(delay);
            bgmSource.loop = true;
        }
    }

    public void StopMusic()
    {
        if (bgmSource.isPlaying)
        {
            bgmSource.Stop();
        }
    }

    public void PlaySFXDelayed(AudioClip audio, float delay, int index)
    {
        if (index == 0)
        {
            PlaySFXDelayed(audio, lcLeft, delay);
        }
        else
        {
            PlaySFXDelayed(audio, lcRight, delay);
        }
    }

    public void PlaySkillSFX(AudioClip audio, float delay = 0.0f)
    {
        if (audio != null)
        {
            winLose.PlayOneShot(audio);
        }
    }

    /// <summary>
    /// Unlike PlayOneShot, this uses the source's single clip slot, so it replaces whatever that
    /// source was playing.
    /// </summary>
    public void PlaySFXDelayed(AudioClip audio, AudioSource audioSource, float delay)
    {
        if (audio != null)
        {
            audioSource.clip = audio;
            audioSource.PlayDelayed(delay);
        }
    }

    public void StopPreviousClip(int index)
    {
        if (index == 0)
        {
            StopPreviousClip(lcLeft);
        }
        else
        {
            StopPreviousClip(lcRight);
        }
    }

    /// <summary>
    /// Cancels any fade first so FadeOut cannot later stop the source or reset its volume; a source
    /// that is not playing is left as it is.
    /// </summary>
    public void StopPreviousClip(AudioSource audioSource)
    {
        if (audioSource.isPlaying)
        {
            Coroutine running;
            if (fadings.TryGetValue(audioSource, out running))
            {
                StopCoroutine(running);
                fadings.Remove(audioSource);
            }

            audioSource.Stop();
            // Resets to the effects volume so the user's setting is kept.
            audioSource.volume = VolumeSFXFromMaster();
        }
    }

    private IEnumerator FadeOut(AudioSource audioSource)
    {
        // Runs until the volume reaches zero, e.g. with fadeTime 2 a source at 0.6 gets there in
        // about 1.2 seconds, and only then stops it and sets it back to the effects volume.
        while (audioSource.volume > 0f)
        {
            audioSource.volume -= 1f * Time.deltaTime / fadeTime;
            yield return null;
        }
        fadings.Remove(audioSource);

        audioSource.Stop();
        audioSource.volume = VolumeSFXFromMaster();
    }

    private IEnumerator FadeOutBGM()
    {
        // Lowers the volume 0.05 each frame; tempBgm keeps the value from before the fade so
        // NormalizeBgm can restore it, e.g. 1.0 takes 20 frames.
        tempBgm = bgmSource.volume;
        while (bgmSource.volume > 0)
        {
            bgmSource.volume -= 0.05f;
            yield return new WaitForSeconds(0f);
        }
    }

    public static void SetFadeOut()
    {
        instance.StartCoroutine(instance.FadeOutBGM());
    }

    /// <summary>
    /// If FadeOutBGM is still running it keeps lowering the restored volume, so this holds only
    /// once that fade has reached zero; before any fade tempBgm is 0.
    /// </summary>
    public static void NormalizeBgm()
    {
        instance.bgmSource.volume = instance.tempBgm;
    }

    /// <summary>
    /// Moves the manager once to the menu listener's current position and does not follow it
    /// afterward; menuListener comes from GetCam or the inspector.
    /// </summary>
    public static void SetMenuPosition()
    {
        instance.position = instance.menuListener.transform;
        instance.SetPosition();
    }

    public static void SetBattlePosition()
    {
        instance.position = instance.battleCamera.transform;
        instance.SetPosition();
    }

    public static void SetWorldPosition()
    {
        instance.position = instance.worldCam.transform;
        instance.SetPosition();
    }

    private void SetPosition()
    {
        transform.position = position.position;
    }

    /// <summary>
    /// Plays backgroundMusic[choose] after a one-second delay, so choose must be a valid index into
    /// that array.
    /// </summary>
    private void SwitchPlayBgm(int choose)
    {
        PlayMusic(backgroundMusic[choose], 1.0f);
    }

    /// <summary>
    /// Returns the stored setting, not the master-scaled volume on the source.
    /// </summary>
    public static float ValVolBGM
    {
        get
        {
            return instance.volumeBgm;
        }
    }

    private float VolumeBGMFromMaster()
    {
        // sisa is the master volume's remainder and hasil takes it back off, so the result is
        // volumeBgm times volumeMaster, e.g. 0.8 with master 0.5 gives 0.4.
        float sisa = 1f - volumeMaster;
        float hasil = 1f - sisa;
        return volumeBgm * hasil;
    }

    public static void ApplyVolumeBGM()
    {
        instance.bgmSource.volume = instance.VolumeBGMFromMaster();
    }

    /// <summary>
    /// The volume is set right after the track is scheduled, so the new clip starts at the scaled
    /// music volume.
    /// </summary>
    public static void PlayingBGM(int play)
    {
        instance.SwitchPlayBgm(play);
        ApplyVolumeBGM();
    }

    public void PlayUISFX(int type)
    {
        // type indexes uiSfxs directly, and the UISFX overload below casts its value to the same
        // index.
        ui.PlayOneShot(uiSfxs[type]);
    }

    public void PlayUISFX(UISFX sfx)
    {     
        PlayUISFX((int)sfx);
    }

    public void PlaySFXEndBattle(UISFX sfx) 
    {
        winLose.PlayOneShot(uiSfxs[(int)sfx]);
    }

    public void PlayWinSound() {
        winLose.PlayOneShot(uiSfxs[10]);
    }

    public void PlayLoseSound() {
        winLose.PlayOneShot(uiSfxs[11]);
    }

    /// <summary>
    /// The 2.2 pitch stays on winLose for every later sound played there until
    /// ResetPitch(UISFX.WIN_LOSE) sets it back to 1.
    /// </summary>
    public void PlayTierUpSound() {
        winLose.pitch = 2.2f;
        winLose.PlayOneShot(uiSfxs[12]);
    }

    public void PlayTierDownSound() {
        winLose.pitch = 2.2f;
        winLose.PlayOneShot(uiSfxs[12]);
    }

    /// <summary>
    /// UISFX.WIN_LOSE resets the winLose source, and every other value resets the ui source.
    /// </summary>
    public void ResetPitch(UISFX type) {
        if(type == UISFX.WIN_LOSE) {
            winLose.pitch = 1f;
        } else {
            ui.pitch = 1f;
        }
    }

    public static void StopBGM()
    {
        instance.StopMusic();
    }

    public static float ValVolSFX
    {
        get
        {
            return instance.volumeSfx;
        }
    }

    private float VolumeSFXFromMaster()
    {
        float sisa = 1f - volumeMaster;
        float hasil = 1f - sisa;
        return volumeSfx * hasil;
    }

    /// <summary>
    /// Gives every effect source, including ui and winLose, the same effects-times-master volume,
    /// which also undoes SetNullSfx.
    /// </summary>
    public static void ApplyVolumeSFX()
    {
        instance.attackLeft.volume = instance.VolumeSFXFromMaster();
        instance.attackRight.volume = instance.VolumeSFXFromMaster();
        instance.skillLeft.volume = instance.VolumeSFXFromMaster();
        instance.skillRight.volume = instance.VolumeSFXFromMaster();
        instance.buffLeft.volume = instance.VolumeSFXFromMaster();
        instance.buffRight.volume = instance.VolumeSFXFromMaster();
        instance.hurtLeft.volume = instance.VolumeSFXFromMaster();
        instance.hurtRight.volume = instance.VolumeSFXFromMaster();
        instance.hurtCritLeft.volume = instance.VolumeSFXFromMaster();
        instance.hurtCritRight.volume = instance.VolumeSFXFromMaster();
        instance.leapLeft.volume = instance.VolumeSFXFromMaster();
        instance.leapRight.volume = instance.VolumeSFXFromMaster();
        instance.dieLeft.volume = instance.VolumeSFXFromMaster();
        instance.dieRight.volume = instance.VolumeSFXFromMaster();
        instance.specialLeft.volume = instance.VolumeSFXFromMaster();
        instance.specialRight.volume = instance.VolumeSFXFromMaster();
        instance.lcLeft.volume = instance.VolumeSFXFromMaster();
        instance.lcRight.volume = instance.VolumeSFXFromMaster();
        instance.ui.volume = instance.VolumeSFXFromMaster();
        instance.winLose.volume = instance.VolumeSFXFromMaster();
    }

    /// <summary>
    /// Silences every effect source without touching the saved setting, so ApplyVolumeSFX brings
    /// the sound back.
    /// </summary>
    public static void SetNullSfx() {
        instance.attackLeft.volume = 0;
        instance.attackRight.volume = 0;
        instance.skillLeft.volume = 0;
        instance.skillRight.volume = 0;
        instance.buffLeft.volume = 0;
        instance.buffRight.volume = 0;
        instance.hurtLeft.volume = 0;
        instance.hurtRight.volume = 0;
        instance.hurtCritLeft.volume = 0;
        instance.hurtCritRight.volume = 0;
        instance.leapLeft.volume = 0;
        instance.leapRight.volume = 0;
        instance.dieLeft.volume = 0;
        instance.dieRight.volume = 0;
        instance.specialLeft.volume = 0;
        instance.specialRight.volume = 0;
        instance.lcLeft.volume = 0;
        instance.lcRight.volume = 0;
        instance.ui.volume = 0;
        instance.winLose.volume = 0;
    }

    public static void StopSFX()
    {
        instance.StopMusic();
    }

    /// <summary>
    /// Saved under the key Awake reads, so the value comes back on the next start.
    /// </summary>
    private static void UpdateBGM(float value)
    {
        PlayerPrefs.SetFloat(prefBGMVol, value);
    }

    private static void UpdateSFX(float value)
    {
        PlayerPrefs.SetFloat(prefSFXVol, value);
    }

    /// <summary>
    /// Adds mkPlus to the value passed in, then stores, saves and returns the sum without bounding
    /// it, e.g. 0.9 plus a 0.1 step gives 1.0; the music source changes only when ApplyVolumeBGM
    /// runs.
    /// </summary>
    public static float PlusBGM(float plus)
    {
        float temp = plus + instance.mkPlus;

        instance.volumeBgm = temp;
        UpdateBGM(temp);
        return instance.volumeBgm;
    }

    /// <summary>
    /// Subtracts mkMinus from the passed value, not from the stored one, and saves the difference
    /// the same way.
    /// </summary>
    public static float MinusBGM(float Minus)
    {
        float temp = Minus - instance.mkMinus;

        instance.volumeBgm = temp;
        UpdateBGM(temp);
        return instance.volumeBgm;
    }

    /// <summary>
    /// The effect versions work like the music steps, and ApplyVolumeSFX is what puts the new value
    /// on the sources.
    /// </summary>
    public static float PlusSFX(float plus)
    {
        float temp = plus + instance.mkPlus;

        instance.volumeSfx = temp;
        UpdateSFX(temp);
        return instance.volumeSfx;
    }

    public static float MinusSFX(float minus)
    {
        float temp = minus - instance.mkMinus;

        instance.volumeSfx = temp;
        UpdateSFX(temp);
        return instance.volumeSfx;
    }
}

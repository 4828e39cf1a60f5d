/*
 * Each frame, mirrors the shared GameOver and Paused flags onto gameplay audio: it pauses this
 * object's AudioSource and deactivates the vehicle audio objects, then restores both on resume.
 */
using UnityEngine;

public class GPAudioController : MonoBehaviour {
    
    private AudioSource audioPlayer;


    public GameObject[] vehicleAudios;
    
    void Start () {
        audioPlayer = this.GetComponent<AudioSource>();
    }
    void Update () {

        if (Constants.GameOver || Constants.Paused)
        {
            // The isPlaying check makes each switch run once per transition.
            if(audioPlayer.isPlaying){
                audioPlayer.Pause();
                for(int i =0;i<vehicleAudios.Length;i++){
                    vehicleAudios[i].SetActive(false);
                }
            }
        }else if(!audioPlayer.isPlaying){
            audioPlayer.UnPause();
            for (int i = 0; i < vehicleAudios.Length; i++)
            {
                vehicleAudios[i].SetActive(true);
            }
        }
    }
}

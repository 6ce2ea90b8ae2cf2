using UnityEngine;

public class TestTimer : MonoBehaviour {
	public static int seconds = 60;
    public static TestTimer instance;
   
    private void Start () {
        // The scene that holds the timer can load again; the kept timer goes on counting alone.
        if (instance != null && instance != this) {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
        // Counts up once a second, starting one second after Start.
        InvokeRepeating ("Timer", 1f, 1f);
    }
    
    public void Timer () {
        seconds ++;
    }
    
    private void Update () {

    }
    
    public void ResetTimer () {
        // Cancelling first keeps two repeats from counting double.
        CancelInvoke ("Timer");
        seconds = 0;
        InvokeRepeating ("Timer", 1f, 1f);
    }
}

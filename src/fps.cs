/*
 * Shows a running frame rate in a UI text: Update counts frames and sums their durations for about
 * half a second, then stores frames per second and restarts both counters.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class fps : MonoBehaviour {

	public int m_frameCounter;
	public float m_timeCounter;
	public float m_lastFramerate;
	public float m_refreshTime;
	
	public string apiv;
	
	public Text gz;
	
	
	public void  Start (){
		m_frameCounter = 0;
		m_timeCounter = 0.0f;
		m_lastFramerate = 0.0f;
		m_refreshTime = 0.5f;
	}
	
	public void  Update (){
		if( m_timeCounter < m_refreshTime ){
			m_timeCounter += Time.deltaTime;
			m_frameCounter++;
		}
		else{
			// Example: 30 frames over 0.5 s gives 60; the frame that closes the window is not
			// counted.
			m_lastFramerate = m_frameCounter/m_timeCounter;
			m_frameCounter = 0;
			m_timeCounter = 0.0f;
		}
		// Written every frame, so the text shows 0 until the first window closes.
		gz.text = string.Empty + m_lastFramerate;
	}
	
	
	
	public void  Main (){}
}

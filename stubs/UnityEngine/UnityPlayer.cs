// Stands in for the phone: the Android player's activity (com.unity3d.player.UnityPlayer's
// currentActivity) as far as the game calls it, its sound recorder and player (SoundRecord). There
// is no microphone: startRecord notes the engine's time, and stopRecord(file) writes silence of the
// held length into the file, as a WAV (16-bit mono PCM at the sampling rate startRecord named);
// stopRecord("") drops the recording. startPlay(file) plays the file for the length its header
// gives, by the engine's clock, then calls OnPlatformPlayFinish back on the recorder's object
// (/CommonScript/Chat), as the phone's player does through UnitySendMessage; stopPlay ends the play
// without the call.
using System.Collections;
using System.IO;
using UnityEngine;

namespace com.unity3d.player
{
    public static class UnityPlayer
    {
        public static readonly PlayerActivity currentActivity = new PlayerActivity();
    }

    public class PlayerActivity
    {
        const string Receiver = "/CommonScript/Chat";
        float recordStart = -1f;
        int rate;
        int plays;

        public void startRecord(int channels, int samplingRate)
        {
            recordStart = Time.realtimeSinceStartup;
            rate = samplingRate;
        }

        public void stopRecord(string fileName)
        {
            if (recordStart >= 0f && !string.IsNullOrEmpty(fileName))
            {
                int samples = (int)((Time.realtimeSinceStartup - recordStart) * rate);
                using (BinaryWriter w = new BinaryWriter(File.Create(fileName)))
                {
                    w.Write("RIFF".ToCharArray()); w.Write(36 + samples * 2); w.Write("WAVEfmt ".ToCharArray());
                    w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate * 2);
                    w.Write((short)2); w.Write((short)16); w.Write("data".ToCharArray()); w.Write(samples * 2);
                    w.Write(new byte[samples * 2]);
                }
            }
            recordStart = -1f;
        }

        public void startPlay(string fileName)
        {
            GameObject receiver = GameObject.Find(Receiver);
            MonoBehaviour runner = receiver == null ? null : receiver.GetComponent<MonoBehaviour>();
            if (runner != null && File.Exists(fileName))
            {
                byte[] wav = File.ReadAllBytes(fileName);
                float length = wav.Length < 44 ? 0f : (float)System.BitConverter.ToInt32(wav, 40) / System.BitConverter.ToInt32(wav, 28);
                runner.StartCoroutine(Play(++plays, length, receiver, fileName));
            }
        }

        public void stopPlay()
        {
            plays++;
        }

        IEnumerator Play(int play, float length, GameObject receiver, string fileName)
        {
            yield return new WaitForSeconds(length);
            if (play == plays)
            {
                receiver.SendMessage("OnPlatformPlayFinish", fileName, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}

/*
 * Plays a numbered sequence of audio resources through one shared MediaElement. A step counter
 * kept in App.Help.paso selects the track: step 0 means no track, and step n plays entry n-1 of
 * the helper's ListaRosario. SetPlayer must supply the element first; until then the play, stop
 * and pause calls leave audio untouched. Step changes call StopAudioFile before PlayAudioFile.
 */
using CommunityToolkit.Maui.Core.Primitives;
using CommunityToolkit.Maui.Views;
using ELDEVO.Helpers;

namespace ELDEVO.Services.AudioServices
{

    public class AudioService
    {
        public static MediaElement ?mediaElement { get; private set; }

        /// <summary>
        /// Keeps only the first non-null player: once the static element is set, later calls from
        /// any instance leave it unchanged, while a null argument keeps the slot open.
        /// </summary>
        public void SetPlayer(MediaElement? player)
        {
            if (mediaElement == null)
            {
                mediaElement = player;
            
            }
        }

        public static async Task PreviousAudioFile(AudioHelper Help)
        {
            // Step 0 is the lower bound, so going back from it changes neither the counter nor
            // playback.
            if (App.Help.paso == 0)
            {                
                return;
            }
            App.Help.paso--;
            await StopAudioFile(Help);
            await PlayAudioFile(App.Help.paso, Help);
        }

        public static async Task NextAudioFile(AudioHelper Help)
        {            
            App.Help.paso++;
            // Stopping first matters because PlayAudioFile does nothing while the element reports
            // Playing.
            await StopAudioFile(Help);
            await PlayAudioFile(App.Help.paso, Help);
        }

        /// <summary>
        /// Reproduce o audio
        /// </summary>
        public static async Task PlayAudioFile(int Paso, AudioHelper Help)
        {
            try
            {
                if (mediaElement != null && mediaElement.CurrentState != MediaElementState.Playing)
                {
                    await Task.Delay(100);

                    await StopAudioFile(Help);

                    // Step 0 maps to no list entry, so it ends with the audio paused and nothing
                    // new started.
                    if (Paso == 0)
                    {

                        return;
                    }

                    // Steps are 1-based: step 1 plays ListaRosario[0], step 3 plays
                    // ListaRosario[2]. Any exception here or from playback is caught and its
                    // message written to the console.
                    string rt = Help.ListaRosario[Paso - 1];

                    mediaElement.Source = MediaSource.FromResource(rt);

                    mediaElement.Play();
                }
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
        }

        /// <summary>
        /// Pausa el audio que se estaba reproduciendo si hay alguno.
        /// </summary>
        public static async Task StopAudioFile(AudioHelper Help)
        {
            if (mediaElement != null)
            {
                // Pauses rather than stops, so an element already Stopped is left alone, while any
                // other state, including Paused, gets Pause called.
                if (mediaElement != null && mediaElement.CurrentState != MediaElementState.Stopped)
                {
                    await Task.Delay(50);
                    mediaElement.Pause();
                }
            }
        }

        public static async Task PauseAudioFile(AudioHelper Help)
        {
            if (mediaElement != null)
            {
                if (mediaElement.CurrentState == MediaElementState.Playing)
                {
                    await Task.Delay(50);
                    mediaElement.Pause();
                }
            }
        }


    }

}

using System.IO;
using System.Media;

namespace Alnenex.Ikey
{
	/// <summary>
	/// A sound held as WAV data. Play returns at once and the sound plays on its own.
	/// </summary>
	public class Sound
	{
		private SoundPlayer _player;

		public Sound(Stream stream)
		{
			_player = new SoundPlayer(stream);
		}

		public void Play()
		{
			_player.Play();
		}
	}
}

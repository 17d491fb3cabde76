// Small replacement for Moments' Recorder (outside code): keeps the last frames while recording and
// writes them as an animated GIF under Application.persistentDataPath. The renderer is a stand-in,
// so every frame is a blank one of a fixed size.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Sdcb.SimdCodecs.Gif;
using UnityEngine;

namespace Moments
{
	public class Recorder : MonoBehaviour
	{
		public int m_Width = 160;
		public int m_Height = 120;
		public int m_FramePerSecond = 15;
		public float m_BufferSize = 3f;

		public Action OnPreProcessingDone;
		public Action<int, float> OnFileSaveProgress;
		public Action<int, string> OnFileSaved;

		Queue<byte[]> m_Frames = new Queue<byte[]>();
		int m_iWorkerId;

		/// <summary>Starts or resumes keeping frames, the last m_BufferSize seconds of them.</summary>
		public void Record()
		{
			StopCoroutine("Capture");
			StartCoroutine("Capture");
		}

		/// <summary>Stops recording and writes the kept frames; progress and the path come through the callbacks.</summary>
		public void Save()
		{
			StopCoroutine("Capture");
			StartCoroutine(Encode(m_Frames.ToArray(), ++m_iWorkerId));
			m_Frames.Clear();
		}

		IEnumerator Capture()
		{
			while (true)
			{
				if (m_Frames.Count >= m_FramePerSecond * m_BufferSize)
					m_Frames.Dequeue();
				byte[] frame = new byte[m_Width * m_Height * 4];
				Array.Fill(frame, (byte)255);
				m_Frames.Enqueue(frame);
				yield return new WaitForSeconds(1f / m_FramePerSecond);
			}
		}

		IEnumerator Encode(byte[][] frames, int id)
		{
			OnPreProcessingDone?.Invoke();
			yield return null;

			List<GifAnimationFrame> gifFrames = new List<GifAnimationFrame>();
			for (int i = 0; i < frames.Length; i++)
			{
				gifFrames.Add(new GifAnimationFrame(frames[i], TimeSpan.FromSeconds(1.0 / m_FramePerSecond)));
				OnFileSaveProgress?.Invoke(id, (float)i / frames.Length);
			}
			yield return null;

			Directory.CreateDirectory(Application.persistentDataPath);
			string path = Path.Combine(Application.persistentDataPath, DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".gif");
			File.WriteAllBytes(path, GifEncoder.EncodeAnimation(gifFrames, m_Width, m_Height, 4, new GifEncodeOptions { LoopCount = 0 }));
			OnFileSaveProgress?.Invoke(id, 1f);
			OnFileSaved?.Invoke(id, path);
		}
	}
}

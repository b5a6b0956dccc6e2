// Stand-in for the LWF renderer's Movie: plays one named motion at a time (GotoAndPlay(label)),
// entering a frame every 1/frameRate seconds of Exec. Entering a frame raises the events that the
// data puts on it; after the last frame the movie stops and raises "end"; every Exec raises
// "render". Data format: see LWFObject.cs.
using System;
using System.Collections.Generic;

namespace LWF
{
    public class Movie
    {
        public float frameRate = 30;
        public string label = string.Empty;
        public int currentFrame;
        public int totalFrames;
        public bool playing;

        private readonly Dictionary<string, string[]> motions = new Dictionary<string, string[]>();
        private readonly Dictionary<string, Dictionary<int, Action<Movie>>> handlers = new Dictionary<string, Dictionary<int, Action<Movie>>>();
        private int handlerCount;
        private float time;

        /// <summary>
        /// The plugin's Movie is built by LWF from the exported animation data; this stub builds
        /// one from the plain-text motion list instead.
        /// </summary>
        public Movie(string data)
        {
            foreach (string line in data.Split('\n'))
            {
                string[] words = line.Split(new char[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length < 2 || words[0].StartsWith("#"))
                {
                    continue;
                }
                if (words[0] == "fps")
                {
                    frameRate = float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    motions[words[0]] = words;
                }
            }
        }

        public int AddEventHandler(string eventName, Action<Movie> handler)
        {
            if (!handlers.ContainsKey(eventName))
            {
                handlers[eventName] = new Dictionary<int, Action<Movie>>();
            }
            handlers[eventName][++handlerCount] = handler;
            return handlerCount;
        }

        public void RemoveEventHandler(string eventName, int id)
        {
            if (handlers.ContainsKey(eventName))
            {
                handlers[eventName].Remove(id);
            }
        }

        /// <summary>
        /// In LWF a label names a frame on the movie's single timeline; here each label is a
        /// separate motion whose frames run from 1 to its own count.
        /// </summary>
        public void GotoAndPlay(string motion)
        {
            label = motion;
            totalFrames = motions.ContainsKey(motion) ? int.Parse(motions[motion][1]) : 10;
            GotoAndPlay(1);
        }

        public void GotoAndPlay(int frame)
        {
            currentFrame = frame;
            playing = true;
            time = 0;
            enterFrame();
        }

        public void Stop()
        {
            playing = false;
        }

        public void Exec(float deltaTime)
        {
            time += deltaTime;
            while (playing && time >= 1 / frameRate)
            {
                time -= 1 / frameRate;
                if (currentFrame >= totalFrames)
                {
                    playing = false;
                    raise("end");
                }
                else
                {
                    currentFrame++;
                    enterFrame();
                }
            }
            raise("render");
        }

        private void enterFrame()
        {
            if (!motions.ContainsKey(label))
            {
                return;
            }
            string[] words = motions[label];
            for (int i = 2; i < words.Length; i++)
            {
                int at = words[i].LastIndexOf('@');
                if (at > 0 && words[i].Substring(at + 1) == currentFrame.ToString())
                {
                    raise(words[i].Substring(0, at));
                }
            }
        }

        private void raise(string eventName)
        {
            if (handlers.ContainsKey(eventName))
            {
                foreach (Action<Movie> handler in new List<Action<Movie>>(handlers[eventName].Values))
                {
                    handler(this);
                }
            }
        }
    }
}

/*
 * Encodes microphone audio with an Android MediaCodec AAC encoder. prepare must run first because
 * codec is null until then; start or loop then starts the codec. loop reads 4096-byte chunks from
 * an AudioRecord and passes each to ExtraRTMP.tryEncode until recording stops. The started flag
 * keeps loop from starting a codec that is already running.
 */
using Android.Media;
using Java.Nio;

namespace net.butterflytv.rtmp_client
{
    public class AAC_Encoder
    {
        private MediaCodec codec;

        private bool started;

        public AAC_Encoder()
        {
        }

        public void prepare()
        {
            this.codec = MediaCodec.CreateEncoderByType("audio/mp4a-latm");
            var cap = this.codec.GetCodecInfo().GetCapabilitiesForType("audio/mp4a-latm").AudioCapabilities;

            // Takes the sample rate and channel count from the encoder's reported audio
            // capabilities rather than from the AudioRecord.
            var format = MediaFormat.CreateAudioFormat("audio/mp4a-latm", cap.DefaultSampleRate, cap.MaxInputChannelCount);
            format.SetInteger(MediaFormat.KeyAacProfile, (int)MediaCodecProfileType.Aacobjectlc);
            // 96 * 1024 = 98304 bits per second.
            format.SetInteger(MediaFormat.KeyBitRate, 96 * 1024);
            format.SetInteger(MediaFormat.KeyMaxInputSize, 80 * 1024);
            this.codec.Configure(format, null, null, MediaCodecConfigFlags.Encode);
        }

        public void start()
        {
            this.codec.Start();
            this.started = true;
        }

        public void stop()
        {
            this.codec.Stop();
            this.started = false;
        }

        public void loop(AudioRecord player)
        {
            int BUFFER_SIZE = 4096;

            byte[] bytes = new byte[BUFFER_SIZE];

            // If the recorder is already stopped, the loop body never runs and the codec is
            // started and then stopped at once.
            bool recording = player.RecordingState != RecordState.Stopped;
            
            long pts = 0;
            
            if (!this.started)
            {
                this.codec.Start();
                this.started = true;
            }

            while (recording)
            {
                player.Read(bytes, 0, BUFFER_SIZE);
                ByteBuffer byteBuffer = ExtraRTMP.genLE(bytes);

                if(ExtraRTMP.tryEncode(ref this.codec, byteBuffer, pts, out ByteBuffer[] output))
                {
                }

                // pts grows by the buffer length on each pass: 0, 4096, 8192, and so on, so after
                // three reads it is 12288.
                pts += bytes.LongLength;

                recording = player.RecordingState != RecordState.Stopped;
            }

            // Stops the codec and clears started, so a later loop call starts it again.
            this.codec.Stop();
            this.started = false;
        }
    }
}

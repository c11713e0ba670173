video = MPEG2Source("__vid__")
audio = MPASource("__aud__")
AudioDub(video, audio)

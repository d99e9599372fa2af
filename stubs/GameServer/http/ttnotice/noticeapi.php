Welcome to the loopback server. The city is open; the stand-in answers from the rules folder.

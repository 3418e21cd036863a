/* Stand-in for the jquery.equalHeight plugin: the Síntomas page loads it and calls nothing in it. */

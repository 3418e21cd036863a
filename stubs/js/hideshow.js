/* Stand-in for hideshow.js of the larger program: the Síntomas page loads it and calls nothing in it. */

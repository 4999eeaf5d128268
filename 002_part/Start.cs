// Starts the program by calling its _Main entry point from top-level code.
_SmallBasicProgram._Main();

/* Stand-in for the cursor functions of user32: the screen cursor is a device, so its position is
   kept in one static variable. The add-in reads it with GetCursorPos; the stand-in runtime moves
   it with SetCursorPos before it raises a pointer event. */
typedef struct { int x; int y; } POINT;

static POINT cursor;

int GetCursorPos(POINT *point) {
    *point = cursor;
    return 1;
}

int SetCursorPos(int x, int y) {
    cursor.x = x;
    cursor.y = y;
    return 1;
}

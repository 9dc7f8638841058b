#!/usr/bin/env python3
# Draws the images of IxmeRa.UI.Windows' resources (Properties/Resources.resx), which the parts
# did not hold: plain glyphs (icons, bitmaps, cursors) made from a few shapes. Run from this folder.
import math, struct, zlib

def canvas(w, h):
    return [[(0, 0, 0, 0)] * w for _ in range(h)]

def fill(c, test, colour):
    for y in range(len(c)):
        for x in range(len(c[0])):
            if test(x + 0.5, y + 0.5):
                c[y][x] = colour

def circle(cx, cy, r):
    return lambda x, y: (x - cx) ** 2 + (y - cy) ** 2 <= r * r

def rect(x0, y0, x1, y1):
    return lambda x, y: x0 <= x < x1 and y0 <= y < y1

def line(x0, y0, x1, y1, width):
    def test(x, y):
        dx, dy = x1 - x0, y1 - y0
        t = max(0, min(1, ((x - x0) * dx + (y - y0) * dy) / float(dx * dx + dy * dy)))
        return math.hypot(x - (x0 + t * dx), y - (y0 + t * dy)) <= width / 2.0
    return test

def triangle(p0, p1, p2):
    def side(a, b, x, y):
        return (b[0] - a[0]) * (y - a[1]) - (b[1] - a[1]) * (x - a[0])
    def test(x, y):
        s = [side(p0, p1, x, y), side(p1, p2, x, y), side(p2, p0, x, y)]
        return all(v >= 0 for v in s) or all(v <= 0 for v in s)
    return test

def png(c):
    h, w = len(c), len(c[0])
    raw = b''.join(b'\x00' + b''.join(bytes(p) for p in row) for row in c)
    def chunk(t, d):
        return struct.pack('>I', len(d)) + t + d + struct.pack('>I', zlib.crc32(t + d) & 0xffffffff)
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', w, h, 8, 6, 0, 0, 0))
            + chunk(b'IDAT', zlib.compress(raw)) + chunk(b'IEND', b''))

def ico(c, kind=1, hotspot=(0, 0)):
    # One 32-bit image with its AND mask; kind 1 is an icon, 2 a cursor (with its hot spot).
    h, w = len(c), len(c[0])
    xor = b''.join(b''.join(bytes((p[2], p[1], p[0], p[3])) for p in row) for row in reversed(c))
    stride = ((w + 31) // 32) * 4
    mask = b''
    for row in reversed(c):
        bits = 0
        data = bytearray(stride)
        for x, p in enumerate(row):
            if p[3] == 0:
                data[x // 8] |= 0x80 >> (x % 8)
        mask += bytes(data)
    header = struct.pack('<IiiHHIIiiII', 40, w, h * 2, 1, 32, 0, len(xor) + len(mask), 0, 0, 0, 0)
    image = header + xor + mask
    a, b = (1, 32) if kind == 1 else hotspot
    return struct.pack('<HHH', 0, kind, 1) + struct.pack('<BBBBHHII', w % 256, h % 256, 0, 0, a, b, len(image), 22) + image

RED, WHITE, YELLOW, BLACK = (200, 30, 30, 255), (255, 255, 255, 255), (245, 200, 40, 255), (30, 30, 30, 255)
GREEN, BLUE, GREY = (40, 150, 60, 255), (50, 100, 200, 255), (140, 140, 140, 255)

def save(name, data):
    with open(name, 'wb') as f:
        f.write(data)

c = canvas(16, 16); fill(c, circle(8, 8, 7.5), RED); fill(c, line(5, 5, 11, 11, 2), WHITE); fill(c, line(11, 5, 5, 11, 2), WHITE)
save('Error.ico', ico(c))
c = canvas(16, 16); fill(c, triangle((8, 0.5), (15.5, 15), (0.5, 15)), YELLOW); fill(c, rect(7, 5, 9, 11), BLACK); fill(c, rect(7, 12, 9, 14), BLACK)
save('Warning.ico', ico(c))
for name, back, edge in (('ErrorBlock', (253, 226, 226, 255), (225, 110, 110, 255)), ('ErrorBlockDark', (90, 30, 30, 255), (170, 60, 60, 255))):
    c = canvas(24, 24); fill(c, rect(0, 0, 24, 24), edge); fill(c, rect(1, 1, 23, 23), back)
    save(name + '.png', png(c))
c = canvas(16, 16); fill(c, rect(7, 3, 9, 13), GREEN); fill(c, rect(3, 7, 13, 9), GREEN); save('Add.png', png(c))
c = canvas(16, 16); fill(c, rect(3, 7, 13, 9), RED); save('Remove.png', png(c))
c = canvas(16, 16); fill(c, triangle((8, 4), (13, 11), (3, 11)), BLACK); save('ArrowUpGlyph.png', png(c))
c = canvas(16, 16); fill(c, triangle((3, 5), (13, 5), (8, 12)), BLACK); save('ArrowDownGlyph.png', png(c))
c = canvas(9, 5); fill(c, triangle((0, 0), (9, 0), (4.5, 5)), BLACK); save('DropDownGlyph.png', png(c))
for name, colour in (('CloseGlyph', BLACK), ('CloseGrayedGlyph', GREY)):
    c = canvas(10, 10); fill(c, line(1, 1, 9, 9, 1.6), colour); fill(c, line(9, 1, 1, 9, 1.6), colour); save(name + '.png', png(c))
c = canvas(16, 16); fill(c, circle(8, 8, 6.5), GREY); fill(c, circle(8, 8, 5), (0, 0, 0, 0)); fill(c, line(4, 12, 12, 4, 1.6), GREY); save('ExcludedGlyph.png', png(c))
c = canvas(16, 16); fill(c, rect(2, 2, 14, 14), YELLOW); fill(c, rect(4, 5, 12, 6), BLACK); fill(c, rect(4, 8, 12, 9), BLACK); fill(c, rect(4, 11, 10, 12), BLACK); save('NoteGlyph.png', png(c))
c = canvas(16, 16); fill(c, line(3, 8, 7, 12, 2), BLACK); fill(c, line(7, 12, 13, 4, 2), BLACK); save('SelectedItem.png', png(c))
c = canvas(16, 16); fill(c, rect(3, 3, 13, 13), BLUE); fill(c, rect(5, 5, 11, 11), WHITE); save('VariableGlyph.png', png(c))
for name, colour in (('MeasurementScaleNominal', (200, 60, 60, 255)), ('MeasurementScaleOrdinal', (220, 140, 40, 255)),
                     ('MeasurementScaleInterval', (60, 140, 200, 255)), ('MeasurementScaleRatio', (40, 90, 170, 255)),
                     ('MeasurementScaleCount', (90, 160, 70, 255))):
    c = canvas(16, 16); fill(c, circle(8, 8, 6), colour); save(name + '.ico', ico(c))
c = canvas(16, 16); fill(c, triangle((1, 8), (5, 3), (5, 13)), GREY); fill(c, rect(5, 3, 15, 13), GREY); fill(c, circle(5, 8, 1.2), WHITE); save('RoleLabel.ico', ico(c))
c = canvas(32, 32); fill(c, rect(15, 2, 17, 30), BLACK); fill(c, rect(2, 15, 30, 17), BLACK); save('PointerCross.cur', ico(c, 2, (16, 16)))
c = canvas(32, 32); fill(c, triangle((0, 0), (0, 17), (12, 12)), BLACK); fill(c, line(16, 16, 28, 28, 2), RED); fill(c, line(28, 16, 16, 28, 2), RED); save('PointerDiscard.cur', ico(c, 2, (0, 0)))
c = canvas(32, 32); fill(c, triangle((0, 0), (0, 17), (12, 12)), BLACK); fill(c, rect(18, 18, 30, 30), BLUE); save('PointerMove.cur', ico(c, 2, (0, 0)))

#!/usr/bin/env python3
"""Stand-in for the T650UV radio on its programming cable.

The real radio can't be had here. This program plays its part on a pseudo-terminal
whose slave is linked under the port name in the current folder (Mono opens a port
name such as COM1 as a path), keeps the radio's 27392-byte memory in an image file
and answers the programming frames: handshake, read, write and close.

    python3 stubs/radio.py [PORT] [IMAGE]      (defaults: COM1 radio.img)

A frame is 0x7D, command, payload length (high, low), payload, checksum (low byte of
the sum of every byte before it). The radio answers with the command | 0x80.
"""
import os
import pty
import select
import signal
import struct
import sys
import tty

MEMORY_SIZE = 27392
IDENTITY = b"T650UV".ljust(43, b"\x00")


def blank_memory():
    """0xFF everywhere but the factory band limits, MHz x 100000, big-endian."""
    memory = bytearray(b"\xff" * MEMORY_SIZE)
    memory[68:76] = struct.pack(">II", 13600000, 17400000)
    memory[84:92] = struct.pack(">II", 40000000, 48000000)
    return memory


def checksum(data):
    return sum(data) & 0xFF


def frame(command, payload):
    head = bytes([0x7D, command, len(payload) >> 8, len(payload) & 0xFF]) + payload
    return head + bytes([checksum(head)])


class Radio:
    def __init__(self, image):
        self.image = image
        if os.path.exists(image):
            with open(image, "rb") as f:
                self.memory = bytearray(f.read().ljust(MEMORY_SIZE, b"\xff")[:MEMORY_SIZE])
        else:
            self.memory = blank_memory()
        self.pending = bytearray()

    def save(self):
        with open(self.image, "wb") as f:
            f.write(self.memory)

    def receive(self, data):
        """Takes bytes from the cable and returns the answers to every whole frame."""
        self.pending += data
        answers = b""
        while True:
            start = self.pending.find(0x7D)
            if start < 0:
                self.pending.clear()
                return answers
            del self.pending[:start]
            if len(self.pending) < 4:
                return answers
            size = ((self.pending[2] << 8) | self.pending[3]) + 5
            if len(self.pending) < size:
                return answers
            message = bytes(self.pending[:size])
            del self.pending[:size]
            if checksum(message[:-1]) == message[-1]:
                answers += self.answer(message[1], message[4:-1])

    def answer(self, command, payload):
        if command == 0x01:
            return frame(0x81, IDENTITY)
        if command == 0x02 and len(payload) == 3:
            address, length = (payload[0] << 8) | payload[1], payload[2]
            return frame(0x82, payload[:2] + bytes(self.memory[address:address + length]))
        if command == 0x03 and len(payload) >= 2:
            address = (payload[0] << 8) | payload[1]
            self.memory[address:address + len(payload) - 2] = payload[2:]
            return frame(0x83, payload[:2])
        if command == 0x04:
            self.save()
        return b""


def main():
    port = sys.argv[1] if len(sys.argv) > 1 else "COM1"
    radio = Radio(sys.argv[2] if len(sys.argv) > 2 else "radio.img")

    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(port):
        os.remove(port)
    os.symlink(os.ttyname(slave), port)

    def stop(signum, frame_):
        raise SystemExit(0)

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print("radio stand-in on " + port, flush=True)
    try:
        while True:
            ready, _, _ = select.select([master], [], [], 1.0)
            if not ready:
                continue
            try:
                data = os.read(master, 4096)
            except OSError:
                continue
            answer = radio.receive(data)
            if answer:
                os.write(master, answer)
    finally:
        if os.path.islink(port):
            os.remove(port)


if __name__ == "__main__":
    main()

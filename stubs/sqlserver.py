# Stand-in for Microsoft SQL Server, which can't be had here: it speaks as much of SQL Server's
# protocol (TDS 7.4, no encryption, no login check) as src/SQLDbHelper.cs needs through SqlClient,
# and runs each SQL batch on a SQLite file, so the SQL is SQLite's dialect. Values come back as text.
#   python3 stubs/sqlserver.py PORT DATABASE_FILE    (listens on 127.0.0.1:PORT)
import socketserver
import sqlite3
import struct
import sys


def b_varchar(text):
	return bytes([len(text)]) + text.encode('utf-16-le')


def token(kind, body):
	return bytes([kind]) + struct.pack('<H', len(body)) + body


def done(status, count=0):
	return b'\xfd' + struct.pack('<HHQ', status, 0, count)


def prelogin():
	options = [(0, b'\x0e\x00\x00\x00\x00\x00'), (1, b'\x02'), (2, b'\x00'), (4, b'\x00')]
	offset = 5 * len(options) + 1
	table = b''
	data = b''
	for number, value in options:
		table += struct.pack('>BHH', number, offset + len(data), len(value))
		data += value
	return table + b'\xff' + data


def login():
	env = token(0xe3, b'\x01' + b_varchar('master') + b_varchar('master'))
	ack = token(0xad, b'\x01\x74\x00\x00\x04' + b_varchar('sqlserver.py') + b'\x01\x00\x00\x00')
	return env + ack + done(0)


def batch(connection, payload):
	sql = payload[struct.unpack('<I', payload[:4])[0]:].decode('utf-16-le')
	try:
		cursor = connection.execute(sql)
		rows = cursor.fetchall()
	except sqlite3.Error as error:
		message = str(error).encode('utf-16-le')
		body = struct.pack('<IBBH', 50000, 1, 16, len(message) // 2) + message + b_varchar('sqlserver.py') + b_varchar('') + struct.pack('<I', 1)
		return token(0xaa, body) + done(0x02)
	if cursor.description is None:
		return done(0x10 if cursor.rowcount >= 0 else 0, max(cursor.rowcount, 0))
	answer = b'\x81' + struct.pack('<H', len(cursor.description))
	for column in cursor.description:
		answer += struct.pack('<IHBH', 0, 1, 0xe7, 8000) + b'\x09\x04\xd0\x00\x34' + b_varchar(column[0])
	for row in rows:
		answer += b'\xd1'
		for value in row:
			if value is None:
				answer += b'\xff\xff'
			else:
				text = str(value).encode('utf-16-le')
				answer += struct.pack('<H', len(text)) + text
	return answer + done(0x10, len(rows))


class Handler(socketserver.BaseRequestHandler):
	def receive(self, size):
		data = b''
		while len(data) < size:
			part = self.request.recv(size - len(data))
			if not part:
				raise EOFError
			data += part
		return data

	def send(self, payload):
		for number, start in enumerate(range(0, max(len(payload), 1), 4088)):
			part = payload[start:start + 4088]
			last = 1 if start + 4088 >= len(payload) else 0
			self.request.sendall(struct.pack('>BBHHBB', 0x04, last, len(part) + 8, 0, (number + 1) % 256, 0) + part)

	def handle(self):
		connection = sqlite3.connect(self.server.database, isolation_level=None)
		try:
			while True:
				payload = b''
				status = 0
				while not status & 1:
					kind, status, length = struct.unpack('>BBH', self.receive(4))
					self.receive(4)
					payload += self.receive(length - 8)
				if kind == 0x12:
					self.send(prelogin())
				elif kind == 0x10:
					self.send(login())
				elif kind == 0x01:
					self.send(batch(connection, payload))
				elif kind == 0x06:
					self.send(done(0x20))
		except (EOFError, OSError):
			pass
		finally:
			connection.close()


class Server(socketserver.ThreadingTCPServer):
	allow_reuse_address = True
	daemon_threads = True


if __name__ == '__main__':
	server = Server(('127.0.0.1', int(sys.argv[1])), Handler)
	server.database = sys.argv[2]
	server.serve_forever()

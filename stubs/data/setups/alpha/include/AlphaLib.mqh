// Alpha library
